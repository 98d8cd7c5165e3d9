namespace QuabeVex.COBOL.QUADARO.@internal
{
    using global::QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.RuntimeServices;

	public partial class quadaro_cmdline : global::QuabeVex.COBOL.Program.IObjectControl
	{
        #region CIL Methods

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool qs(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return (_MF_ADDR[_MF_ADDO+6409] == 102) || (_MF_ADDR[_MF_ADDO+6409] == 70);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool qt(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+6409] == 108;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool qu(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+6938] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool qv(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+7384] == 108;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool qw(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8012] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool qx(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8013] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool qy(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8014] == 110;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool qz(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8014] == 117;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool ra(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return (_MF_ADDR[_MF_ADDO+8015] == 121) || (_MF_ADDR[_MF_ADDO+8015] == 89);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rb(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return (_MF_ADDR[_MF_ADDO+8016] == 121) || (_MF_ADDR[_MF_ADDO+8016] == 89);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rc(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return (_MF_ADDR[_MF_ADDO+8097] == 121) || (_MF_ADDR[_MF_ADDO+8097] == 89);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rd(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return (_MF_ADDR[_MF_ADDO+8179] == 121) || (_MF_ADDR[_MF_ADDO+8179] == 89);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool re(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return (_MF_ADDR[_MF_ADDO+8180] == 121) || (_MF_ADDR[_MF_ADDO+8180] == 89);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rf(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return (_MF_ADDR[_MF_ADDO+8440] == 121) || (_MF_ADDR[_MF_ADDO+8440] == 89);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rg(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8456] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rh(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8457] == 80;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool ri(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8458] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rj(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8460] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rk(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8461] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rl(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8462] == 110;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rm(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8462] == 97;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rn(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8462] == 111;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool ro(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8462] == 56;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rp(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8463] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rq(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8464] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rr(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+8465] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rs(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO+8568+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336 , _MF_LITBLOCK, 3331, 3, 1) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rt(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO+8568+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336 , _MF_LITBLOCK, 163, 3, 2) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool ru(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO+8568+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336 , _MF_LITBLOCK, 165, 3) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rv(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO+8568+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336 , _MF_LITBLOCK, 3332, 3, 2) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rw(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO+8568+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336 , _MF_LITBLOCK, 156, 3, 1) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rx(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO+8568+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336 , _MF_LITBLOCK, 168, 3, 2) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool ry(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO+8568+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336 , _MF_LITBLOCK, 161, 3, 2) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool rz(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO+8568+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336 , _MF_LITBLOCK, 609, 3, 1) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sa(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
            return _MF_ADDR[_MF_ADDO+8572+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336] == 55;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sc(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
            return _MF_ADDR[_MF_ADDO+8576+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sd(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
            return (_MF_ADDR[_MF_ADDO+8577+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336] == 121) || (_MF_ADDR[_MF_ADDO+8577+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336] == 89);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool se(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
            return (_MF_ADDR[_MF_ADDO+12166+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336] == 121) || (_MF_ADDR[_MF_ADDO+12166+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336] == 89);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sf(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
            return (_MF_ADDR[_MF_ADDO+12167+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336] == 121) || (_MF_ADDR[_MF_ADDO+12167+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336] == 89);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sg(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
            return _MF_ADDR[_MF_ADDO+12300+(_MF_SUB_1 < 1024 && _MF_SUB_1 >= 0 ? _MF_SUB_1 : throw new COBOLSubscriptOverflowException()) * 77336] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sh()
		{
            return (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 4, 255, 1) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3334, 255, 2) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool si()
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 2462, 255, 3) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sj()
		{
            return ((Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 4, 255, 1) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3336, 255, 4) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 972, 255, 1) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sk()
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 2397, 255, 5) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sl()
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3211, 255, 7) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sm()
		{
            return (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3340, 255, 5) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3345, 255, 1) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sn()
		{
            return ((((((Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 4, 255, 1) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3334, 255, 2) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 2462, 255, 3) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 972, 255, 1) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3336, 255, 4) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3345, 255, 1) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3340, 255, 5) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool so()
		{
            return ((((((((Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 4, 255, 1) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3334, 255, 2) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 2462, 255, 3) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 972, 255, 1) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3336, 255, 4) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3345, 255, 1) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3340, 255, 5) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3346, 255, 4) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 1680, 255, 2) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sp()
		{
            return (((((((((Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 4, 255, 1) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3334, 255, 2) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 2462, 255, 3) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 972, 255, 1) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3336, 255, 4) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3345, 255, 1) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3340, 255, 5) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 2397, 255, 5) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 2929, 255, 1) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3211, 255, 7) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sq()
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3346, 255, 4) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sr()
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 1680, 255, 2) == 0;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool ss()
		{
            return (((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3350, 255, 4) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3354, 255, 5) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3359, 255, 4) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3363, 255, 5) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool st()
		{
            return (((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3368, 255, 3) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3368, 255, 3) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3368, 255, 3) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3368, 255, 3) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool su()
		{
            return (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 2466, 255, 4) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3371, 255, 4) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sv()
		{
            return ((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3375, 255, 4) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3379, 255, 4) == 0)) || (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 4, 255, 1) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sw()
		{
            return (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 637, 255, 1) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 2288, 255, 1) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 2273, 255, 1) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sx()
		{
            return (((((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3331, 255, 1) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 807, 255, 1) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 524, 255, 1) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3383, 255, 1) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3384, 255, 1) == 0)) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 768, _MF_LITBLOCK, 3345, 255, 1) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sy()
		{
			return _MF_WSBLOCK[1024] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool sz()
		{
            return (_MF_WSBLOCK[1288] == 121) || (_MF_WSBLOCK[1288] == 89);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool ta()
		{
            return (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 1552, _MF_LITBLOCK, 4, 255, 1) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 1552, _MF_LITBLOCK, 3336, 255, 4) == 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 1552, _MF_LITBLOCK, 972, 255, 1) == 0);
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool tb()
		{
			return _MF_WSBLOCK[1808] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool te(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+267918] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool tg(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+268175] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool th(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+268176] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool ti(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+268177] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool tj()
		{
			return _MF_WSBLOCK[2976] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool tk()
		{
			return _MF_WSBLOCK[6344] == 121;
		}

        /// <summary>
        /// 88-level condition name
        /// </summary>
        private bool tl(byte[] _MF_ADDR, int _MF_ADDO)
		{
            return _MF_ADDR[_MF_ADDO+0] == 121;
		}

        #endregion

	}
}
