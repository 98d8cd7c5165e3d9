/*
 * Mutable holder for an expression together with its document position, counts, settings, raw
 * pointers and a byte image. Every property is a plain get and set over its own field, with no
 * validation and no defaults beyond the type defaults.
 */
using System;
using System.CodeDom.Compiler;

public class ParseEvaluationContext
{
    private string _expression;

    private uint _id;

    private ParseFlags _parseFlags;

    private string _document;

    private uint _line;

    private uint _column;

    /// <summary>
    /// The IntPtr fields hold raw addresses. This class neither allocates nor frees the memory
    /// behind them.
    /// </summary>
    private IntPtr _typeInfo;

    private IntPtr _garbelio;

    private int _localsCount;

    private int _paramCount;

    private uint _settings;

    /// <summary>
    /// These three ints accept any value, including negative ones, because the setters do no range
    /// checks.
    /// </summary>
    private int _rowsToReturn;

    private int _occursStartIndex;

    private int _childStartIndex;

    private string _queryAssembly;

    private int _anonLocalsCount;

    /// <summary>
    /// Kept separately from InMemoryMSILBuffer, and nothing here keeps the size matched to the
    /// buffer, so whoever sets one has to set the other.
    /// </summary>
    private int _inMemoryMSILBufferSize;

    private IntPtr _inMemoryMSIL;

    /// <summary>
    /// The setter stores the array reference and the getter returns it, so later changes to the
    /// array are visible through the property.
    /// </summary>
    private byte[] _peImage;

    public string Expression
    {
        get
        {
            return _expression;
        }
        set
        {
            _expression = value;
        }
    }

    public uint Id
    {
        get
        {
            return _id;
        }
        set
        {
            _id = value;
        }
    }

    public ParseFlags ParseExpressionFlags
    {
        get
        {
            return _parseFlags;
        }
        set
        {
            _parseFlags = value;
        }
    }

    public string Document
    {
        get
        {
            return _document;
        }
        set
        {
            _document = value;
        }
    }

    /// <summary>
    /// Line and Column are unsigned, so a caller converting from a signed value has to handle
    /// negative values before assigning.
    /// </summary>
    public uint Line
    {
        get
        {
            return _line;
        }
        set
        {
            _line = value;
        }
    }

    public uint Column
    {
        get
        {
            return _column;
        }
        set
        {
            _column = value;
        }
    }

    public int LocalsCount
    {
        get
        {
            return _localsCount;
        }
        set
        {
            _localsCount = value;
        }
    }

    public int ParamCount
    {
        get
        {
            return _paramCount;
        }
        set
        {
            _paramCount = value;
        }
    }

    public int RowsToReturn
    {
        get
        {
            return _rowsToReturn;
        }
        set
        {
            _rowsToReturn = value;
        }
    }

    public int OccursStartIndex
    {
        get
        {
            return _occursStartIndex;
        }
        set
        {
            _occursStartIndex = value;
        }
    }

    public int ChildStartIndex
    {
        get
        {
            return _childStartIndex;
        }
        set
        {
            _childStartIndex = value;
        }
    }

    public int AnonLocalsCount
    {
        get
        {
            return _anonLocalsCount;
        }
        set
        {
            _anonLocalsCount = value;
        }
    }

    public uint Settings
    {
        get
        {
            return _settings;
        }
        set
        {
            _settings = value;
        }
    }

    public IntPtr TypeInfo
    {
        get
        {
            return _typeInfo;
        }
        set
        {
            _typeInfo = value;
        }
    }

    public IntPtr GARBELIO
    {
        get
        {
            return _garbelio;
        }
        set
        {
            _garbelio = value;
        }
    }

    public string QueryAssembly
    {
        get
        {
            return _queryAssembly;
        }
        set
        {
            _queryAssembly = value;
        }
    }

    public int InMemoryMSILBufferSize
    {
        get
        {
            return _inMemoryMSILBufferSize;
        }
        set
        {
            _inMemoryMSILBufferSize = value;
        }
    }

    public IntPtr InMemoryMSILBuffer
    {
        get
        {
            return _inMemoryMSIL;
        }
        set
        {
            _inMemoryMSIL = value;
        }
    }

    public byte[] PEImage
    {
        get
        {
            return _peImage;
        }
        set
        {
            _peImage = value;
        }
    }
}
