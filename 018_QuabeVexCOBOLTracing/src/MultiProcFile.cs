using System;
using System.IO;
using System.Text;
using System.Threading;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Coordinates one trace file shared by several processes through a named global mutex and,
    /// when rolling, a small generation control file.
    /// </summary>
    class MultiProcFile
    {
        const string GLOBAL_PREFIX = "Global\\";

        private IMultiProcFileEmitter _emitter;

        // generation control file
        private StreamWriter _genControl;
        private FileStream _genControlFs;
        private int _genControlUpdate;

        private Mutex _multiProcMutex;
        private bool _multiProcMutexCreator;
        private bool _ownsMutex;

        public MultiProcFile(IMultiProcFileEmitter emitter)
        {
            _emitter = emitter;
        }

        public bool Creator
        {
            get
            {
                return _multiProcMutexCreator;
            }
            
        }

        public bool Locked
        {
            get
            {
                return _ownsMutex;
            }
        }

        /// <summary>
        /// The control file layout is two native-endian Int32 values: an update count at offset 0
        /// and the current generation at offset 4.
        /// </summary>
        private void GenControlRead(out int updateCount, out int currGen)
        {
            byte[] buffer = new byte[8];
            _genControlFs.Seek(0, SeekOrigin.Begin);
            _genControlFs.Read(buffer, 0, buffer.Length);
            updateCount = BitConverter.ToInt32(buffer, 0);
            currGen = BitConverter.ToInt32(buffer, 4);
        }

        /// <summary>
        /// Bumping the update counter lets other processes detect a rollover, even when the
        /// generation number wraps back to the same value.
        /// </summary>
        public void GenControlUpdate()
        {
            GenControlWrite(++_genControlUpdate, _emitter.CurrGeneration);
        }

        private void GenControlWrite(int updateCount, int currGen)
        {
            _genControlFs.Seek(0, SeekOrigin.Begin);
            _genControlFs.Write(BitConverter.GetBytes(updateCount), 0, 4);
            _genControlFs.Write(BitConverter.GetBytes(currGen), 0, 4);
            _genControlFs.Flush();
        }


        public void GenFileCheck(TracerEvent data)
        {
            if (_emitter.MaxGeneration > 1)  // Rolling generations
            {
                int currGen;
                int updateCount;
                    GenControlRead(out updateCount, out currGen);
                // A change in either value means this process's open file is stale.
                if ((updateCount != _genControlUpdate) || (currGen != _emitter.CurrGeneration))
                {
                    _genControlUpdate = updateCount;
                    _emitter.SwitchGenerationFile(currGen, FileMode.Open, data);
                }
            }
        }

        // Create mutex name from specified file name (including path name)
        // Name must conform to the restrictions for global resources
        // i.e. For global use the "Global" or "Local" namespace must be used, if a namespace is specified file system separator is invalid (\\, /)
        // From MSDN - You can use a backslash character (\) to specify the name of the synchronization object and optionally an object type, but
        // you cannot use the backslash except to delimit the optional type prefix, and part of the application name of the "Local" or "Global" prefix.
        private string GetMutexName(string fileName, string extension)
        {
            // Built from the full path without its extension, so two different trace files never
            // share a mutex.
            StringBuilder newMutexName = new StringBuilder();
            newMutexName.Append(GLOBAL_PREFIX).
                Append(Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName))).
                Append(extension);
            // Replace invalid file system characters
            for (int i = GLOBAL_PREFIX.Length; i < newMutexName.Length; i++)
            {
                // For example, C:\t\a.ctb becomes Global\C__t_a.ctb; only the prefix keeps its
                // backslash.
                if ((newMutexName[i] == ':') || (newMutexName[i] == '\\') || (newMutexName[i] == '/'))
                {
                    newMutexName[i] = '_'; // substitute valid character
                }
            }
            return newMutexName.ToString();
        }

        public string Initialise(string fileName, string extension, TracerEvent info)
        {
            // The mutex is requested as initially owned, but that ownership is granted only to the
            // creator; other processes must wait for it.
            _multiProcMutex = new Mutex(true, GetMutexName(fileName, extension), out _multiProcMutexCreator);
            // Only the creator truncates the trace file. Joiners open it and need ReadWrite
            // sharing, because every process writes to it.
            _emitter.FileMode = (_multiProcMutexCreator ? FileMode.Create : FileMode.Open);
            _emitter.FileShare = FileShare.ReadWrite;
            if (!_multiProcMutexCreator)
            {
                try
                {
                    _multiProcMutex.WaitOne();
                }
                catch (AbandonedMutexException)
                {
                    // ownership is still granted to this process
                }
            }
            _ownsMutex = true;
            if (_emitter.MaxGeneration > 1) // Rolling generations
            {
                string newFileName = Path.GetFileNameWithoutExtension(fileName);
                string controlPath = Path.Combine(Path.GetDirectoryName(fileName), newFileName + extension + "_g");
                try
                {
                    _genControlFs = new FileStream(controlPath, _emitter.FileMode, FileAccess.ReadWrite, _emitter.FileShare);
                    _genControl = new StreamWriter(_genControlFs);
                    if (_multiProcMutexCreator)
                    {
                        GenControlWrite(_genControlUpdate, _emitter.CurrGeneration);
                    }
                    else // Current generation may have been generated by someone else so read it
                    {
                        GenControlRead(out _genControlUpdate, out int currGen);
                        if (currGen != 1)
                        {
                            _emitter.CurrGeneration = currGen;
                            // Create trace file name with all substitutions applied
                            fileName = _emitter.CreateFileName(info);
                        }
                    }

                }
                catch (Exception e)
                {
                    // Releases the mutex before rethrowing, so that other processes are not
                    // blocked; Init's finally block then finds it already released.
                    Unlock();
                    throw e;
                }

            }
            return fileName;
        }

        /// <summary>
        /// Lock and Unlock rely on _ownsMutex, so repeated calls never acquire or release the mutex
        /// twice.
        /// </summary>
        public void Lock()
        {
            if (!_ownsMutex)
            {
                try
                {
                    _multiProcMutex.WaitOne();
                }
                catch (AbandonedMutexException)
                {
                    // can ignore as callers know "when" last modified
                }
                _ownsMutex = true;
            }
        }

        public void Terminate(EmitterDeinitFlags deinitflags)
        {
            Unlock();
            // During process termination the mutex handle is left open and not disposed.
            if ((deinitflags & EmitterDeinitFlags.TERMINATION) == 0)
            {
                _multiProcMutex.Close();
                _multiProcMutex = null;
            }
            if (_genControl != null)
            {
                try
                {
                    _genControl.Flush();
                    _genControl.Close();
                }
                catch (ObjectDisposedException)
                {
                    // Application may have closed the FileStream
                }
                _genControl = null;
                _genControlFs = null;
                _genControlUpdate = 0;
            }
        }

        public void Unlock()
        {
            if (_ownsMutex)
            {
                _multiProcMutex.ReleaseMutex();
                _ownsMutex = false;
            }
        }

    }
}
