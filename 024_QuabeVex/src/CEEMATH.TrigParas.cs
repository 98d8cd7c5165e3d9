using QuabeVex.COBOL.Program;
using System;

public partial class CEEMATH
{
    private bool _MF_PERFORM_169_44(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool RETVAL = (bool)true;
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_CONTINUE_OWNER;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        if ( !(System.Math.Abs(_MF_LCDATA.parm1d) <= 3.5371188E+15D) )
            {
                _MF_LCDATA.resd = 0D;
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 15, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
                _MF_PERFORM_169_0( ref _MF_LCDATA );
                if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                    {
                        _MF_LCDATA._MF_LINK_FC = null;
                    }
            }
        else {
            double tanValue = System.Math.Tan(_MF_LCDATA.parm1d);
            if (tanValue != 0D)
                {
                    _MF_LCDATA.resd = 1D / tanValue;
                }
            if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                {
                    _MF_LCDATA._MF_LINK_FC = null;
                }
        }
        return true;
    }

    private bool _MF_PERFORM_169_45(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool RETVAL = (bool)true;
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_CONTINUE_OWNER;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        if ( !(System.Math.Abs((double)_MF_LCDATA.parm1s) <= 823549D) )
            {
                _MF_LCDATA.ress = 0.0f;
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 15, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
                _MF_PERFORM_169_0( ref _MF_LCDATA );
                if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                    {
                        _MF_LCDATA._MF_LINK_FC = null;
                    }
            }
        else {
            double tanValue = System.Math.Tan((double)_MF_LCDATA.parm1s);
            if (tanValue != 0D)
                {
                    _MF_LCDATA.ress = (float) (1D / tanValue);
                }
            if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                {
                    _MF_LCDATA._MF_LINK_FC = null;
                }
        }
        return true;
    }

    private bool _MF_PERFORM_169_46(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool RETVAL = (bool)true;
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_CONTINUE_OWNER;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        if ( !(System.Math.Abs(_MF_LCDATA.parm1d) <= 175.366D) )
            {
                _MF_LCDATA.resd = 0D;
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 19, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
                _MF_PERFORM_169_0( ref _MF_LCDATA );
                if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                    {
                        _MF_LCDATA._MF_LINK_FC = null;
                    }
            }
        else {
            ansd_000033DD = 1D;
            lastansd_00003509 = 1D;
            pwri_00003440 = 2;
            for (; pwri_00003440 <= 100; pwri_00003440 += 2)
             {
                _MF_PERFORM_169_4( ref _MF_LCDATA );
                double factorialValue = BigDecimal.GetDouble(BigDecimal.Factorial(pwri_00003440));
                if (factorialValue != 0D)
                    {
                        ansd_000033DD = ansd_000033DD + _MF_LCDATA.resd / factorialValue;
                    }
                changeansd_000035D8 = System.Math.Abs(ansd_000033DD - lastansd_00003509);
                if (
                    (double) changeansd_000035D8 
                    == (double) 0
                 )
                    {
                        break;
                    }
                lastansd_00003509 = ansd_000033DD;
            }
            _MF_LCDATA.resd = ansd_000033DD;
            if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                {
                    _MF_LCDATA._MF_LINK_FC = null;
                }
        }
        return true;
    }

    private bool _MF_PERFORM_169_47(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool RETVAL = (bool)true;
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_CONTINUE_OWNER;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        if ( !(System.Math.Abs((double)_MF_LCDATA.parm1s) <= 175.366D) )
            {
                _MF_LCDATA.ress = 0.0f;
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 19, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
                _MF_PERFORM_169_0( ref _MF_LCDATA );
                if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                    {
                        _MF_LCDATA._MF_LINK_FC = null;
                    }
            }
        else {
            ans_0000337B = 1.0f;
            lastans_000034A3 = 1.0f;
            pwri_00003440 = 2;
            for (; pwri_00003440 <= 100; pwri_00003440 += 2)
             {
                _MF_PERFORM_169_3( ref _MF_LCDATA );
                double factorialValue = BigDecimal.GetDouble(BigDecimal.Factorial(pwri_00003440));
                if (factorialValue != 0D)
                    {
                        ans_0000337B = (float) (ans_0000337B + _MF_LCDATA.ress / factorialValue);
                    }
                changeans_00003570 = (float) System.Math.Abs((double)ans_0000337B - (double)lastans_000034A3);
                if (
                    changeans_00003570 
                    == (float) 0
                 )
                    {
                        break;
                    }
                lastans_000034A3 = ans_0000337B;
            }
            _MF_LCDATA.ress = ans_0000337B;
            if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                {
                    _MF_LCDATA._MF_LINK_FC = null;
                }
        }
        return true;
    }

    private bool _MF_PERFORM_169_48(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool RETVAL = (bool)true;
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_CONTINUE_OWNER;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        if ( !(System.Math.Abs(_MF_LCDATA.parm1d) <= 3.5371188E+15D) )
            {
                _MF_LCDATA.resd = 0D;
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 15, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
                _MF_PERFORM_169_0( ref _MF_LCDATA );
                if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                    {
                        _MF_LCDATA._MF_LINK_FC = null;
                    }
            }
        else {
            _MF_LCDATA.resd = System.Math.Cos(_MF_LCDATA.parm1d);
            if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                {
                    _MF_LCDATA._MF_LINK_FC = null;
                }
        }
        return true;
    }

    private bool _MF_PERFORM_169_49(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool RETVAL = (bool)true;
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_CONTINUE_OWNER;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        if ( !(System.Math.Abs((double)_MF_LCDATA.parm1s) <= 823549D) )
            {
                _MF_LCDATA.ress = 0.0f;
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 15, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
                _MF_PERFORM_169_0( ref _MF_LCDATA );
                if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                    {
                        _MF_LCDATA._MF_LINK_FC = null;
                    }
            }
        else {
            _MF_LCDATA.ress = (float) System.Math.Cos((double)_MF_LCDATA.parm1s);
            if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                {
                    _MF_LCDATA._MF_LINK_FC = null;
                }
        }
        return true;
    }

    private bool _MF_PERFORM_169_50(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool RETVAL = (bool)true;
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_CONTINUE_OWNER;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        if (_MF_LCDATA.parm1d
            == (double) 0
            && _MF_LCDATA.parm2d
            == (double) 0)
            {
                _MF_LCDATA.resd = 0D;
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 32, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
                _MF_PERFORM_169_0( ref _MF_LCDATA );
                if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                    {
                        _MF_LCDATA._MF_LINK_FC = null;
                    }
            }
        else {
            double atanFirst = System.Math.Atan(_MF_LCDATA.parm1d);
            double atanSecond = System.Math.Atan(_MF_LCDATA.parm2d);
            if (atanSecond != 0D)
                {
                    _MF_LCDATA.resd = atanFirst / atanSecond;
                }
            if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                {
                    _MF_LCDATA._MF_LINK_FC = null;
                }
        }
        return true;
    }

    private bool _MF_PERFORM_169_51(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool RETVAL = (bool)true;
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_CONTINUE_OWNER;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        if (_MF_LCDATA.parm1s
            == (float) 0
            && _MF_LCDATA.parm2s
            == (float) 0)
            {
                _MF_LCDATA.ress = 0.0f;
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 32, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
                _MF_PERFORM_169_0( ref _MF_LCDATA );
                if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                    {
                        _MF_LCDATA._MF_LINK_FC = null;
                    }
            }
        else {
            double atanFirst = System.Math.Atan((double)_MF_LCDATA.parm1s);
            double atanSecond = System.Math.Atan((double)_MF_LCDATA.parm2s);
            if (atanSecond != 0D)
                {
                    _MF_LCDATA.ress = (float) (atanFirst / atanSecond);
                }
            if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                {
                    _MF_LCDATA._MF_LINK_FC = null;
                }
        }
        return true;
    }

    private bool _MF_PERFORM_169_52(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool RETVAL = (bool)true;
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_CONTINUE_OWNER;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        _MF_LCDATA.resd = System.Math.Atan(_MF_LCDATA.parm1d);
        if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
            {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        return true;
    }

    private bool _MF_PERFORM_169_53(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool RETVAL = (bool)true;
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_CONTINUE_OWNER;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        _MF_LCDATA.ress = (float) System.Math.Atan((double)_MF_LCDATA.parm1s);
        if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
            {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        return true;
    }

    private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        if (_MF_LCDATA.parm1d
            == (double) 0)
            {
                _MF_LCDATA.resd = 0D;
            }
        else {
            if (
                0 
                == pwri_00003440
             )
                {
                    _MF_LCDATA.resd = 1D;
                }
            else {
                _MF_LCDATA.resd = System.Math.Pow(10D, pwri_00003440 * Intrinsic.Log10(_MF_LCDATA.parm1d));
            }
        }
    }

    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        ansd_000033DD = _MF_LCDATA.parm1d;
        lastansd_00003509 = _MF_LCDATA.parm1d;
        pwri_00003440 = 3;
        for (; pwri_00003440 <= 100; pwri_00003440 += 2)
         {
            _MF_PERFORM_169_4( ref _MF_LCDATA );
            double factorialValue = BigDecimal.GetDouble(BigDecimal.Factorial(pwri_00003440));
            if (factorialValue != 0D)
                {
                    ansd_000033DD = ansd_000033DD + _MF_LCDATA.resd / factorialValue;
                }
            changeansd_000035D8 = System.Math.Abs(ansd_000033DD - lastansd_00003509);
            if (
                (double) changeansd_000035D8 
                == (double) 0
             )
                {
                    break;
                }
            lastansd_00003509 = ansd_000033DD;
        }
        sinhd_00003765 = ansd_000033DD;
        ansd_000033DD = 1D;
        lastansd_00003509 = 1D;
        pwri_00003440 = 2;
        for (; pwri_00003440 <= 100; pwri_00003440 += 2)
         {
            _MF_PERFORM_169_4( ref _MF_LCDATA );
            double factorialValue = BigDecimal.GetDouble(BigDecimal.Factorial(pwri_00003440));
            if (factorialValue != 0D)
                {
                    ansd_000033DD = ansd_000033DD + _MF_LCDATA.resd / factorialValue;
                }
            changeansd_000035D8 = System.Math.Abs(ansd_000033DD - lastansd_00003509);
            if (
                (double) changeansd_000035D8 
                == (double) 0
             )
                {
                    break;
                }
            lastansd_00003509 = ansd_000033DD;
        }
        coshd_000037C9 = ansd_000033DD;
        if (coshd_000037C9 != 0D)
            {
                _MF_LCDATA.resd = sinhd_00003765 / coshd_000037C9;
            }
    }

    private bool _MF_PERFORM_169_54(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool RETVAL = (bool)true;
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_CONTINUE_OWNER;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        if ( !(System.Math.Abs(_MF_LCDATA.parm1d) < 1D) )
            {
                _MF_LCDATA.resd = 0D;
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 15, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
                _MF_PERFORM_169_0( ref _MF_LCDATA );
                if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                    {
                        _MF_LCDATA._MF_LINK_FC = null;
                    }
            }
        else {
            _MF_PERFORM_169_2( ref _MF_LCDATA );
            if (_MF_LCDATA.resd != 0D)
                {
                    _MF_LCDATA.resd = 1D / _MF_LCDATA.resd;
                }
            if (Reference.CompareAddressToAddress(_MF_CONTINUE_OWNER, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == RETVAL)
                {
                    _MF_LCDATA._MF_LINK_FC = null;
                }
        }
        return true;
    }

    private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_CONTINUE_OWNER = _MF_WSBLOCK;
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LINK_FC,  _MF_LCDATA._MF_LNKO_FC,  (byte)0,  12 );
        if (_MF_LCDATA.parm1s
            == (float) 0)
            {
                _MF_LCDATA.ress = 0.0f;
            }
        else {
            if (
                0 
                == pwri_00003440
             )
                {
                    _MF_LCDATA.ress = 1.0f;
                }
            else {
                _MF_LCDATA.ress = (float) System.Math.Pow(10D, pwri_00003440 * Intrinsic.Log10((double)_MF_LCDATA.parm1s));
            }
        }
    }
}
