using System;
using System.Diagnostics;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Program
{
	/// <summary>
	/// Paragraph stack entity that contains the information about one active paragraph.
	/// A paragraph stack record is created for each active paragraph.
	/// </summary>
	internal class ParagraphStackEntry
	{
		/// <summary>
		/// Instantiates a stack entry to track a paragraph with its position.
		/// </summary>
		/// <param name="paraNo">Paragraph number</param>
		/// <param name="time">Starting time as milliseconds</param>
		/// <param name="saveArea">Save area of the paragraph the entry corresponds to.</param>
		internal ParagraphStackEntry(int paraNo, long time, SaveArea saveArea)
		{
			ParaNo = paraNo;
			Time = time;
			SaveArea = saveArea;
		}

		/// <summary>
		/// Paragraph number of the active paragraph.
		/// </summary>
		internal int ParaNo { get; private set; }

		/// <summary>
		/// The starting time of the active paragraph. This time is used to compute the
		/// elapsed time of the paragraph when it terminates. The time is the total
		/// number of milliseconds. Until the paragraph terminates this variable holds
		/// starting time in milliseconds and after the paragraph has terminated it indicates
		/// the the time paragraph has ran in milliseconds.
		/// </summary>
		internal long Time { get; private set; }

		/// <summary>
		/// The save area of the paragraph the stack entry corresponds to.
		/// </summary>
		internal SaveArea SaveArea { get; private set; }

		/// <summary>
		/// This method is used to compute the elapsed time for this instance of paragraph.
		/// </summary>
		/// <param name="ctime">Stop time in milliseconds</param>
		internal void Stop(long ctime)
		{
			// Time holds the start time until now. After this line it holds the elapsed time. For
			// example, a start of 1000 and a stop of 1250 leave 250.
			Time = (ctime - Time);
		}

		/// <summary>
		/// Used for updating the starting time during profiling in threads.
		/// </summary>
		/// <param name="ctime">Start time in milliseconds</param>
		internal void Restart(long ctime)
		{
			Stop(ctime);
		}
	}

	/// <summary>
	/// Ipf information for a paragraph
	/// </summary>
	internal class IpfEntry
	{
		internal long paraCount;
		internal long paraTime;

		/// <summary>
		/// An entry is created only when a paragraph first completes, so the count starts at 1
		/// rather than 0.
		/// </summary>
		internal IpfEntry(long elapsedTime)
		{
			paraCount = 1;
			paraTime = elapsedTime;
		}

		internal void Update(long elapsedTime)
		{
			paraTime += elapsedTime;
			paraCount++;
		}
	}

	/// <summary>
	/// This class contains all the paragraph start/end logic, a runtime saves IProfileInfo
	/// for all the <see cref="T:QuabeVex.COBOL.Runtime.Common.SaveArea"/> instances, which has paragraph info.
	/// </summary>
	internal class ProfilerInfo : IProfilerInfo
	{
		#region private fields

		private readonly SaveArea saveArea;
		private readonly ushort behaviour;

		/// <summary>
		/// Keeps the track of paragraphs that's been called.
		/// paragraph that has higher stack depth will be pushed on top of paragraphs
		/// that have lower stack depth.
		/// </summary>
		[ThreadStatic]
		private static Stack<ParagraphStackEntry> paraStack;

		#endregion

		#region class constructors

		internal ProfilerInfo(SaveArea saveArea, ushort behaviour)
		{
			this.saveArea = saveArea;
			this.behaviour = behaviour;
            IpfInfo = new IpfEntry[IPF_BLOCK_SIZE];
			HighestIpfIndex = 0;
		}

		#endregion

		#region public fields

		public int HighestIpfIndex { get; private set; }

		public IpfEntry[] IpfInfo { get; private set; }

        #endregion

        #region paragraph stack management

        internal static Stack<ParagraphStackEntry> ParagraphStack
		{
			get
			{
				if (paraStack == null)
				{
					paraStack = new Stack<ParagraphStackEntry>();
				}
				return paraStack;
			}
		}

		#endregion

		#region misc methods

		private const int IPF_BLOCK_SIZE = 32;

		/// <summary>
		/// Obtains the IProfileInfo instance corresponding to the provided call state.
		/// </summary>
		/// <param name="saveArea">The save area to get the profile info for</param>
		/// <returns>The profile info corresponding to the save area. Note that the new ProfilerInfo instance is added to the 
		/// run-unit if it is not present in the run-unit already.</returns>
		internal static IProfilerInfo GetProfileInfo(RunUnit runUnit, SaveArea saveArea)
		{
			// Each save area has exactly one ProfilerInfo in the run unit. Later calls return the
			// stored instance, so the totals keep adding up across calls.
			IDictionaryMF dictionary = runUnit.iProfilerInfoSaveAreaMap;
			IProfilerInfo retValue;
			if (dictionary.ContainsKey(saveArea))
			{
				retValue = dictionary[saveArea] as IProfilerInfo;
			}
			else
			{
				// create a new Profile info and save it.
				retValue = new ProfilerInfo(saveArea, RuntimePlatformTuneables.Profile_Behavior);
				dictionary.Add(saveArea, retValue);
			}
			return retValue;
		}
		
		public string IpfName
		{
			get
			{
				Type type = saveArea.classInfo.programClass;
				// The report name is built from the assembly and class names, for example
				// "App.Prog.ipf".
				return type.Assembly.GetName().Name + "." + type.Name + ".ipf";
			}
		}

		#endregion

		#region paragraph entry methods

		private const ushort Recursive_Profile =  0x0001; 
		private const ushort Single_Thread_Profile =  0x0002;

		/// <summary>
		/// Adds the <paramref name="ParaInfo"/> to the corresponding IPF_STRUCT info array
		/// </summary>
		/// <param name="ParaInfo">Paragraph info</param>
		private void AddToIpf(ParagraphStackEntry ParaInfo)
		{
			// The run-unit lock serialises updates from threads that share this save area's
			// totals.
			using (new SafeThreadLock(saveArea.runUnit))
			{
				// The array grows to ParaNo plus one block, so index ParaNo always fits. For
				// example, a ParaNo of 40 gives a length of 72. The existing totals are copied
				// into the new array.
				if (ParaInfo.ParaNo >= IpfInfo.Length)
				{
					IpfEntry[] newInfoArray = new IpfEntry[IPF_BLOCK_SIZE + ParaInfo.ParaNo];
					Array.Copy(IpfInfo, newInfoArray, IpfInfo.Length);
					IpfInfo = newInfoArray;
				}

				if (IpfInfo[ParaInfo.ParaNo] != null)
				{
					IpfInfo[ParaInfo.ParaNo].Update(ParaInfo.Time);
				}
				else
				{
					// HighestIpfIndex only grows. It bounds the slots a report needs to scan, and
					// slots below it may still be null.
					IpfInfo[ParaInfo.ParaNo] = new IpfEntry(ParaInfo.Time);
					if (ParaInfo.ParaNo > HighestIpfIndex)
						HighestIpfIndex = ParaInfo.ParaNo;
				}
			}
		}

		public void StartParagraph(int paraNo)
		{
			long time = GetThreadTime(); // create a new stack record
			if (ParagraphStack.Count > 0)
			{
				ParagraphStackEntry paraInfo = ParagraphStack.Peek(); // get the record on top of the stack
				// Stopping the caller here keeps its own time from including the time spent in the
				// nested paragraph.
				if (((this.behaviour & Recursive_Profile) != 0) || (this.saveArea == paraInfo.SaveArea))
				{
					// Profile behavior: Recursive_Profile is on => Stop the paragraph record at the top of stack;
					// Profile behavior: Single_Thread_Profile is on => Stop paragraph record at the top of stack, only if the
					// entry in top of the stack belongs to the save area of this paragraph.
					paraInfo.Stop(time);
				}
			}
			// Note that this paragraph is on the stack
			ParagraphStack.Push(new ParagraphStackEntry(paraNo, time, this.saveArea));
		}

		public void EndParagraph()
		{
			// An end with no matching start is ignored rather than throwing on an empty stack.
			if (ParagraphStack.Count > 0) // If the stack is not empty
			{
				ParagraphStackEntry paraInfo = ParagraphStack.Pop(); // get the record at the top
				long time = GetThreadTime();
				paraInfo.Stop(time); // update the record with the end time for this instance of the paragraph
				AddToIpf(paraInfo);  // and update the IPF Structures

				if (ParagraphStack.Count > 0)
				{
					ParagraphStackEntry newTopInfo = ParagraphStack.Peek(); // reset the start time for the curr top of the stack record
					if (((this.behaviour & Recursive_Profile) != 0) || (newTopInfo.SaveArea == paraInfo.SaveArea))
					{
						// Profile behavior: Recursive_Profile is on => This thread was suspended while waiting for
						// the time all paragraphs took to execute. So reset the start time on this 
						// paragraph record.
						// Profile behavior: Single_Thread_Profile is on => Reset the start time on this paragraph record only if the
						// paragraph record at the top of the stack denotes paragraph in the same module (save area).
						newTopInfo.Restart(time);
					}
				}
			}
		}

		public void ExitProgram()
		{
			// Exiting with an empty stack does nothing.
			if (ParagraphStack.Count <= 0) // if the stack is empty just return
			{
				return;
			}

			ParagraphStackEntry exitParaInfo = ParagraphStack.Pop(); // get the current record
			long time = GetThreadTime();
			exitParaInfo.Stop(time);
			AddToIpf(exitParaInfo);
			// remove all the records in the stack that belong to the current program
			while (ParagraphStack.Count > 0)
			{
				ParagraphStackEntry topInfo = ParagraphStack.Peek();
				if (topInfo.SaveArea != exitParaInfo.SaveArea)
				{
					// Without Recursive_Profile, an entry from another save area is left untouched
					// and keeps running.
					if ((this.behaviour & Recursive_Profile) == 0)
					{
						// single thread mode => different save area => break;
						break;
					}
					// recursive mode => different save area => reset the time and return;
					topInfo.Restart(time);
					return;
				}
				// same save area => add the record to ipf
				AddToIpf(ParagraphStack.Pop());
			}
		}

		private long GetThreadTime()
		{
			// Without Single_Thread_Profile, the time is the whole process's CPU time in
			// milliseconds, so other threads' work is counted too.
			if ((this.behaviour & Single_Thread_Profile) == 0)
			{
				return (long)Process.GetCurrentProcess().TotalProcessorTime.TotalMilliseconds;
			}
			// This is wall-clock time. Ticks are 100 ns each, so 10000 ticks make 1 ms, and adding
			// 5000 first rounds to the nearest millisecond. For example, 15000 ticks become 2 ms.
			return (DateTime.UtcNow.Ticks + 5000)/10000;
		}

		#endregion
	}
}
