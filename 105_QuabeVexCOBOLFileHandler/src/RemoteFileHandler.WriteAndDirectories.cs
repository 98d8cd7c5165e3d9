/*
 * Six callable entry points share one shape. Each takes the instance monitor, gets a RunUnitThread
 * from Control.ProgramEnter, allocates a 1920-byte local-storage block and initializes a local
 * _MF_LCTYPE_1 record. It then binds its Reference arguments into fixed field pairs and runs one
 * _MF_PERFORM_1386 routine: FS_WRITE_FILE runs 268, FS_FLUSH_FILE 267, FS_MOVE_RECORD 266,
 * FS_DELETE_FILE 265, FS_DELETE_DIR 264 and FS_CREATE_DIR 263. The steps run in a set order: lock,
 * ProgramEnter, storage allocation, init routine, slot binding, perform, then release of the lock
 * before ProgramExit. Byte flags passed by ref are copied into the record and back out after
 * teardown, and the int result is read from _MF_RETTEMP.
 */
using System.Threading;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler;

public partial class RemoteFileHandler : IObjectControl
{
    /// <summary>
    /// Binds fileHandle, buffer, length and status into the byp/byq, byr/bys, byv/byw and bzl/bzm
    /// pairs and runs routine 268. writeFlag makes a round trip through bzb, so the caller sees
    /// whatever value the routine left there. FS_FLUSH_FILE and FS_MOVE_RECORD put their first
    /// arguments in the same byp/byq and byr/bys pairs, so any change to this slot layout has to be
    /// made in all of them.
    /// </summary>
    [Callable]
    public int FS_WRITE_FILE(Reference fileHandle,Reference buffer,Reference length,ref byte writeFlag,Reference status)
    {
        // Starts as a zeroed value on this call's stack. It is passed by ref to the init and
        // perform routines, so their writes land here and can still be read after the finally
        // block. That is how writeFlag and the return value get back to the caller.
        _MF_LCTYPE_1 lcls = default;
        // Declared outside the try so the finally block can hand ProgramExit the same
        // RunUnitThread that ProgramEnter returned.
        RunUnitThread _t = default;
        // Monitor.Enter sets this to true only once the lock is held. The finally block tests it
        // so that Monitor.Exit is called only for a lock this call owns.
        bool lockTaken = false;
        // Locks on the instance itself, so the entry points in this part of the class run one at a
        // time per object. Monitor is re-entrant, so a nested call on the same thread does not
        // block.
        Monitor.Enter(this, ref lockTaken);
        try
        {
            //ENTRY 'FS_WRITE_FILE'
            _t = Control.ProgramEnter(this);
            // The block is stored in the record's _MF_LCBLOCK and needs _t to be allocated, so
            // this step can only come after ProgramEnter. Every entry point here asks for the same
            // 1920 bytes.
            lcls._MF_LCBLOCK = Control.AllocateLocalStorage(_t,1920);
            // Runs before the slot assignments on the next line. If this routine and the next line
            // both set a field, the perform routine sees the value from the next line.
            _MF_INITDAT_0000056A(ref lcls);
            // Every Bytes/Index pair not bound to an argument is set to null and 0. Each argument
            // is split into its Bytes array and its Index offset. For example, a buffer that
            // points at offset 16 of a 100-byte array puts that array in byr and 16 in bys. Status
            // goes to bzl/bzm, a pair that every other entry point here leaves null.
            lcls.buv=null; lcls.buw=0; lcls.bva=null; lcls.bvb=0; lcls.bvc=null; lcls.bvd=0; lcls.bve=null; lcls.bvf=0; lcls.bvg=null; lcls.bvh=0; lcls.bvi=null; lcls.bvj=0; lcls.bvk=null; lcls.bvl=0; lcls.bvm=null; lcls.bvn=0; lcls.bvo=null; lcls.bvp=0; lcls.bvq=null; lcls.bvr=0; lcls.bvs=null; lcls.bvt=0; lcls.bvu=null; lcls.bvv=0; lcls.bvw=null; lcls.bvx=0; lcls.bvy=null; lcls.bvz=0; lcls.bwa=null; lcls.bwb=0; lcls.bwc=null; lcls.bwd=0; lcls.bwe=null; lcls.bwf=0; lcls.bwg=null; lcls.bwh=0; lcls.bwi=null; lcls.bwj=0; lcls.bwk=null; lcls.bwl=0; lcls.bwm=null; lcls.bwn=0; lcls.bwo=null; lcls.bwp=0; lcls.bwq=null; lcls.bwr=0; lcls.bws=null; lcls.bwt=0; lcls.bwu=null; lcls.bwv=0; lcls.bww=null; lcls.bwx=0; lcls.bwy=null; lcls.bwz=0; lcls.bxa=null; lcls.bxb=0; lcls.bxc=null; lcls.bxd=0; lcls.bxe=null; lcls.bxf=0; lcls.bxg=null; lcls.bxh=0; lcls.bxi=null; lcls.bxj=0; lcls.bxk=null; lcls.bxl=0; lcls.bxm=null; lcls.bxn=0; lcls.bxo=null; lcls.bxp=0; lcls.bxq=null; lcls.bxr=0; lcls.bxs=null; lcls.bxt=0; lcls.bxw=null; lcls.bxx=0; lcls.bxy=null; lcls.bxz=0; lcls.bya=null; lcls.byb=0; lcls._MF_LINK_CALTAB=null; lcls._MF_LNKO_CALTAB=0; lcls.byc=null; lcls.byd=0; lcls.bye=null; lcls.byf=0; lcls.byg=null; lcls.byh=0; lcls.byi=null; lcls.byj=0; lcls.byk=null; lcls.byl=0; { Reference _tmpref_0 = fileHandle; lcls.byp=_tmpref_0.Bytes; lcls.byq=_tmpref_0.Index;} { Reference _tmpref_1 = buffer; lcls.byr=_tmpref_1.Bytes; lcls.bys=_tmpref_1.Index;} lcls.byt=null; lcls.byu=0; { Reference _tmpref_2 = length; lcls.byv=_tmpref_2.Bytes; lcls.byw=_tmpref_2.Index;} lcls.byx=null; lcls.byy=0; lcls.byz=null; lcls.bza=0; lcls.bzc=null; lcls.bzd=0; lcls.bze=null; lcls.bzf=0; lcls.bzh=null; lcls.bzi=0; { Reference _tmpref_3 = status; lcls.bzl=_tmpref_3.Bytes; lcls.bzm=_tmpref_3.Index;} lcls.bzr=null; lcls.bzs=0; lcls.bzt=null; lcls.bzu=0; lcls.bzw=null; lcls.bzx=0; lcls.bzy=null; lcls.bzz=0; lcls.caa=null; lcls.cab=0; lcls.cac=null; lcls.cad=0; lcls.cae=null; lcls.caf=0; lcls.cag=null; lcls.cah=0; lcls.cai=null; lcls.caj=0; lcls.cak=null; lcls.cal=0; lcls.cam=null; lcls.can=0; lcls.cao=null; lcls.cap=0; lcls.caq=null; lcls.car=0; lcls.cas=null; lcls.cat=0; lcls.cau=null; lcls.cav=0; lcls.cax=null; lcls.cay=0; lcls.caz=null; lcls.cba=0; lcls.cbb=null; lcls.cbc=0; lcls.cbd=null; lcls.cbe=0; lcls.cbf=null; lcls.cbg=0; lcls.cbh=null; lcls.cbi=0;
            // The flag is copied by value into bzb. The caller's variable stays untouched until
            // the copy-back after teardown.
            lcls.bzb=writeFlag;
            // Routine 268 runs while the instance lock is still held. The value returned below is
            // whatever is in _MF_RETTEMP after it finishes.
            _MF_PERFORM_1386_268(ref lcls);
        }
        finally
        {
            // Releases the lock only if the matching Monitor.Enter reported success.
            if (lockTaken)
            {
                // The monitor is released before ProgramExit, so another thread can enter this
                // object while this call's exit from Control is still running.
                Monitor.Exit(this);
            }
            // Runs both on a normal return and when the perform routine throws.
            Control.ProgramExit(_t);
        }
        // The copy-back sits outside the finally block. If routine 268 throws, writeFlag keeps the
        // caller's original value and the exception propagates.
        writeFlag=lcls.bzb;
        // The result is read after the lock is released. lcls is this call's own local value, so
        // other threads cannot change it in the meantime.
        return lcls._MF_RETTEMP;
    }

    /// <summary>
    /// Binds only fileHandle, into the same byp/byq pair that FS_WRITE_FILE uses, and runs routine
    /// 267. There is no ref flag, so nothing is copied back except the int result.
    /// </summary>
    [Callable]
    public int FS_FLUSH_FILE(Reference fileHandle)
    {
        _MF_LCTYPE_1 lcls = default;
        RunUnitThread _t = default;
        bool lockTaken = false;
        Monitor.Enter(this, ref lockTaken);
        try
        {
            //ENTRY 'FS_FLUSH_FILE'
            _t = Control.ProgramEnter(this);
            lcls._MF_LCBLOCK = Control.AllocateLocalStorage(_t,1920);
            _MF_INITDAT_0000056A(ref lcls);
            // Only byp/byq is filled. The byr/bys, byv/byw and bzl/bzm pairs that FS_WRITE_FILE
            // fills are null and 0 here. bzb is not assigned at all, so it keeps whatever the init
            // routine set.
            lcls.buv=null; lcls.buw=0; lcls.bva=null; lcls.bvb=0; lcls.bvc=null; lcls.bvd=0; lcls.bve=null; lcls.bvf=0; lcls.bvg=null; lcls.bvh=0; lcls.bvi=null; lcls.bvj=0; lcls.bvk=null; lcls.bvl=0; lcls.bvm=null; lcls.bvn=0; lcls.bvo=null; lcls.bvp=0; lcls.bvq=null; lcls.bvr=0; lcls.bvs=null; lcls.bvt=0; lcls.bvu=null; lcls.bvv=0; lcls.bvw=null; lcls.bvx=0; lcls.bvy=null; lcls.bvz=0; lcls.bwa=null; lcls.bwb=0; lcls.bwc=null; lcls.bwd=0; lcls.bwe=null; lcls.bwf=0; lcls.bwg=null; lcls.bwh=0; lcls.bwi=null; lcls.bwj=0; lcls.bwk=null; lcls.bwl=0; lcls.bwm=null; lcls.bwn=0; lcls.bwo=null; lcls.bwp=0; lcls.bwq=null; lcls.bwr=0; lcls.bws=null; lcls.bwt=0; lcls.bwu=null; lcls.bwv=0; lcls.bww=null; lcls.bwx=0; lcls.bwy=null; lcls.bwz=0; lcls.bxa=null; lcls.bxb=0; lcls.bxc=null; lcls.bxd=0; lcls.bxe=null; lcls.bxf=0; lcls.bxg=null; lcls.bxh=0; lcls.bxi=null; lcls.bxj=0; lcls.bxk=null; lcls.bxl=0; lcls.bxm=null; lcls.bxn=0; lcls.bxo=null; lcls.bxp=0; lcls.bxq=null; lcls.bxr=0; lcls.bxs=null; lcls.bxt=0; lcls.bxw=null; lcls.bxx=0; lcls.bxy=null; lcls.bxz=0; lcls.bya=null; lcls.byb=0; lcls._MF_LINK_CALTAB=null; lcls._MF_LNKO_CALTAB=0; lcls.byc=null; lcls.byd=0; lcls.bye=null; lcls.byf=0; lcls.byg=null; lcls.byh=0; lcls.byi=null; lcls.byj=0; lcls.byk=null; lcls.byl=0; { Reference _tmpref_0 = fileHandle; lcls.byp=_tmpref_0.Bytes; lcls.byq=_tmpref_0.Index;} lcls.byr=null; lcls.bys=0; lcls.byt=null; lcls.byu=0; lcls.byv=null; lcls.byw=0; lcls.byx=null; lcls.byy=0; lcls.byz=null; lcls.bza=0; lcls.bzc=null; lcls.bzd=0; lcls.bze=null; lcls.bzf=0; lcls.bzh=null; lcls.bzi=0; lcls.bzl=null; lcls.bzm=0; lcls.bzr=null; lcls.bzs=0; lcls.bzt=null; lcls.bzu=0; lcls.bzw=null; lcls.bzx=0; lcls.bzy=null; lcls.bzz=0; lcls.caa=null; lcls.cab=0; lcls.cac=null; lcls.cad=0; lcls.cae=null; lcls.caf=0; lcls.cag=null; lcls.cah=0; lcls.cai=null; lcls.caj=0; lcls.cak=null; lcls.cal=0; lcls.cam=null; lcls.can=0; lcls.cao=null; lcls.cap=0; lcls.caq=null; lcls.car=0; lcls.cas=null; lcls.cat=0; lcls.cau=null; lcls.cav=0; lcls.cax=null; lcls.cay=0; lcls.caz=null; lcls.cba=0; lcls.cbb=null; lcls.cbc=0; lcls.cbd=null; lcls.cbe=0; lcls.cbf=null; lcls.cbg=0; lcls.cbh=null; lcls.cbi=0;
            // Routine 267 runs with the instance lock held, and its result comes back through
            // _MF_RETTEMP.
            _MF_PERFORM_1386_267(ref lcls);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
            // Teardown releases the monitor first and then calls ProgramExit, even if routine 267
            // throws.
            Control.ProgramExit(_t);
        }
        return lcls._MF_RETTEMP;
    }

    /// <summary>
    /// Has the widest signature here: six areas and four byte flags. area1 to area6 fill byp/byq,
    /// byr/bys, byt/byu, byv/byw, byx/byy and byz/bza in that order, and routine 266 runs over
    /// them.
    /// </summary>
    [Callable]
    public int FS_MOVE_RECORD(Reference area1,Reference area2,Reference area3,Reference area4,Reference area5,Reference area6,ref byte flag1,ref byte flag2,ref byte flag3,ref byte flag4)
    {
        _MF_LCTYPE_1 lcls = default;
        RunUnitThread _t = default;
        bool lockTaken = false;
        Monitor.Enter(this, ref lockTaken);
        try
        {
            //ENTRY 'FS_MOVE_RECORD'
            _t = Control.ProgramEnter(this);
            lcls._MF_LCBLOCK = Control.AllocateLocalStorage(_t,1920);
            _MF_INITDAT_0000056A(ref lcls);
            // area2 shares byr/bys with FS_WRITE_FILE's buffer, and area4 shares byv/byw with its
            // length. bzl/bzm stays null, so no status area is bound.
            lcls.buv=null; lcls.buw=0; lcls.bva=null; lcls.bvb=0; lcls.bvc=null; lcls.bvd=0; lcls.bve=null; lcls.bvf=0; lcls.bvg=null; lcls.bvh=0; lcls.bvi=null; lcls.bvj=0; lcls.bvk=null; lcls.bvl=0; lcls.bvm=null; lcls.bvn=0; lcls.bvo=null; lcls.bvp=0; lcls.bvq=null; lcls.bvr=0; lcls.bvs=null; lcls.bvt=0; lcls.bvu=null; lcls.bvv=0; lcls.bvw=null; lcls.bvx=0; lcls.bvy=null; lcls.bvz=0; lcls.bwa=null; lcls.bwb=0; lcls.bwc=null; lcls.bwd=0; lcls.bwe=null; lcls.bwf=0; lcls.bwg=null; lcls.bwh=0; lcls.bwi=null; lcls.bwj=0; lcls.bwk=null; lcls.bwl=0; lcls.bwm=null; lcls.bwn=0; lcls.bwo=null; lcls.bwp=0; lcls.bwq=null; lcls.bwr=0; lcls.bws=null; lcls.bwt=0; lcls.bwu=null; lcls.bwv=0; lcls.bww=null; lcls.bwx=0; lcls.bwy=null; lcls.bwz=0; lcls.bxa=null; lcls.bxb=0; lcls.bxc=null; lcls.bxd=0; lcls.bxe=null; lcls.bxf=0; lcls.bxg=null; lcls.bxh=0; lcls.bxi=null; lcls.bxj=0; lcls.bxk=null; lcls.bxl=0; lcls.bxm=null; lcls.bxn=0; lcls.bxo=null; lcls.bxp=0; lcls.bxq=null; lcls.bxr=0; lcls.bxs=null; lcls.bxt=0; lcls.bxw=null; lcls.bxx=0; lcls.bxy=null; lcls.bxz=0; lcls.bya=null; lcls.byb=0; lcls._MF_LINK_CALTAB=null; lcls._MF_LNKO_CALTAB=0; lcls.byc=null; lcls.byd=0; lcls.bye=null; lcls.byf=0; lcls.byg=null; lcls.byh=0; lcls.byi=null; lcls.byj=0; lcls.byk=null; lcls.byl=0; { Reference _tmpref_0 = area1; lcls.byp=_tmpref_0.Bytes; lcls.byq=_tmpref_0.Index;} { Reference _tmpref_1 = area2; lcls.byr=_tmpref_1.Bytes; lcls.bys=_tmpref_1.Index;} { Reference _tmpref_2 = area3; lcls.byt=_tmpref_2.Bytes; lcls.byu=_tmpref_2.Index;} { Reference _tmpref_3 = area4; lcls.byv=_tmpref_3.Bytes; lcls.byw=_tmpref_3.Index;} { Reference _tmpref_4 = area5; lcls.byx=_tmpref_4.Bytes; lcls.byy=_tmpref_4.Index;} { Reference _tmpref_5 = area6; lcls.byz=_tmpref_5.Bytes; lcls.bza=_tmpref_5.Index;} lcls.bzc=null; lcls.bzd=0; lcls.bze=null; lcls.bzf=0; lcls.bzh=null; lcls.bzi=0; lcls.bzl=null; lcls.bzm=0; lcls.bzr=null; lcls.bzs=0; lcls.bzt=null; lcls.bzu=0; lcls.bzw=null; lcls.bzx=0; lcls.bzy=null; lcls.bzz=0; lcls.caa=null; lcls.cab=0; lcls.cac=null; lcls.cad=0; lcls.cae=null; lcls.caf=0; lcls.cag=null; lcls.cah=0; lcls.cai=null; lcls.caj=0; lcls.cak=null; lcls.cal=0; lcls.cam=null; lcls.can=0; lcls.cao=null; lcls.cap=0; lcls.caq=null; lcls.car=0; lcls.cas=null; lcls.cat=0; lcls.cau=null; lcls.cav=0; lcls.cax=null; lcls.cay=0; lcls.caz=null; lcls.cba=0; lcls.cbb=null; lcls.cbc=0; lcls.cbd=null; lcls.cbe=0; lcls.cbf=null; lcls.cbg=0; lcls.cbh=null; lcls.cbi=0;
            // The four flags go into bzb, bzn, bzo and bzp. bzb is the same field FS_WRITE_FILE
            // uses for writeFlag.
            lcls.bzb=flag1;
            lcls.bzn=flag2;
            lcls.bzo=flag3;
            lcls.bzp=flag4;
            // Routine 266 may change any of the four flag fields. They are copied back only if it
            // returns normally.
            _MF_PERFORM_1386_266(ref lcls);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
            Control.ProgramExit(_t);
        }
        // Each flag is written back even if it did not change. A caller passing 1, 0, 0, 0 gets 1,
        // 0, 0, 0 back unless routine 266 stored other values; if the routine throws, none of the
        // four is written.
        flag1=lcls.bzb;
        flag2=lcls.bzn;
        flag3=lcls.bzo;
        flag4=lcls.bzp;
        return lcls._MF_RETTEMP;
    }

    /// <summary>
    /// Binds path into byc/byd, a pair that the handle-based entry points leave null, and runs
    /// routine 265.
    /// </summary>
    [Callable]
    public int FS_DELETE_FILE(Reference path)
    {
        _MF_LCTYPE_1 lcls = default;
        RunUnitThread _t = default;
        bool lockTaken = false;
        Monitor.Enter(this, ref lockTaken);
        try
        {
            //ENTRY 'FS_DELETE_FILE'
            _t = Control.ProgramEnter(this);
            lcls._MF_LCBLOCK = Control.AllocateLocalStorage(_t,1920);
            _MF_INITDAT_0000056A(ref lcls);
            // byc/byd is the only pair bound to an argument. byp/byq, which holds the handle in
            // the other entry points, is cleared here.
            lcls.buv=null; lcls.buw=0; lcls.bva=null; lcls.bvb=0; lcls.bvc=null; lcls.bvd=0; lcls.bve=null; lcls.bvf=0; lcls.bvg=null; lcls.bvh=0; lcls.bvi=null; lcls.bvj=0; lcls.bvk=null; lcls.bvl=0; lcls.bvm=null; lcls.bvn=0; lcls.bvo=null; lcls.bvp=0; lcls.bvq=null; lcls.bvr=0; lcls.bvs=null; lcls.bvt=0; lcls.bvu=null; lcls.bvv=0; lcls.bvw=null; lcls.bvx=0; lcls.bvy=null; lcls.bvz=0; lcls.bwa=null; lcls.bwb=0; lcls.bwc=null; lcls.bwd=0; lcls.bwe=null; lcls.bwf=0; lcls.bwg=null; lcls.bwh=0; lcls.bwi=null; lcls.bwj=0; lcls.bwk=null; lcls.bwl=0; lcls.bwm=null; lcls.bwn=0; lcls.bwo=null; lcls.bwp=0; lcls.bwq=null; lcls.bwr=0; lcls.bws=null; lcls.bwt=0; lcls.bwu=null; lcls.bwv=0; lcls.bww=null; lcls.bwx=0; lcls.bwy=null; lcls.bwz=0; lcls.bxa=null; lcls.bxb=0; lcls.bxc=null; lcls.bxd=0; lcls.bxe=null; lcls.bxf=0; lcls.bxg=null; lcls.bxh=0; lcls.bxi=null; lcls.bxj=0; lcls.bxk=null; lcls.bxl=0; lcls.bxm=null; lcls.bxn=0; lcls.bxo=null; lcls.bxp=0; lcls.bxq=null; lcls.bxr=0; lcls.bxs=null; lcls.bxt=0; lcls.bxw=null; lcls.bxx=0; lcls.bxy=null; lcls.bxz=0; lcls.bya=null; lcls.byb=0; lcls._MF_LINK_CALTAB=null; lcls._MF_LNKO_CALTAB=0; { Reference _tmpref_0 = path; lcls.byc=_tmpref_0.Bytes; lcls.byd=_tmpref_0.Index;} lcls.bye=null; lcls.byf=0; lcls.byg=null; lcls.byh=0; lcls.byi=null; lcls.byj=0; lcls.byk=null; lcls.byl=0; lcls.byp=null; lcls.byq=0; lcls.byr=null; lcls.bys=0; lcls.byt=null; lcls.byu=0; lcls.byv=null; lcls.byw=0; lcls.byx=null; lcls.byy=0; lcls.byz=null; lcls.bza=0; lcls.bzc=null; lcls.bzd=0; lcls.bze=null; lcls.bzf=0; lcls.bzh=null; lcls.bzi=0; lcls.bzl=null; lcls.bzm=0; lcls.bzr=null; lcls.bzs=0; lcls.bzt=null; lcls.bzu=0; lcls.bzw=null; lcls.bzx=0; lcls.bzy=null; lcls.bzz=0; lcls.caa=null; lcls.cab=0; lcls.cac=null; lcls.cad=0; lcls.cae=null; lcls.caf=0; lcls.cag=null; lcls.cah=0; lcls.cai=null; lcls.caj=0; lcls.cak=null; lcls.cal=0; lcls.cam=null; lcls.can=0; lcls.cao=null; lcls.cap=0; lcls.caq=null; lcls.car=0; lcls.cas=null; lcls.cat=0; lcls.cau=null; lcls.cav=0; lcls.cax=null; lcls.cay=0; lcls.caz=null; lcls.cba=0; lcls.cbb=null; lcls.cbc=0; lcls.cbd=null; lcls.cbe=0; lcls.cbf=null; lcls.cbg=0; lcls.cbh=null; lcls.cbi=0;
            // Routine 265 sees only the path slot and receives no flags.
            _MF_PERFORM_1386_265(ref lcls);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
            Control.ProgramExit(_t);
        }
        return lcls._MF_RETTEMP;
    }

    /// <summary>
    /// Setup is the same as FS_DELETE_FILE: path goes into byc/byd and there are no flags. Only the
    /// perform routine differs, here 264.
    /// </summary>
    [Callable]
    public int FS_DELETE_DIR(Reference path)
    {
        _MF_LCTYPE_1 lcls = default;
        RunUnitThread _t = default;
        bool lockTaken = false;
        Monitor.Enter(this, ref lockTaken);
        try
        {
            //ENTRY 'FS_DELETE_DIR'
            _t = Control.ProgramEnter(this);
            lcls._MF_LCBLOCK = Control.AllocateLocalStorage(_t,1920);
            _MF_INITDAT_0000056A(ref lcls);
            lcls.buv=null; lcls.buw=0; lcls.bva=null; lcls.bvb=0; lcls.bvc=null; lcls.bvd=0; lcls.bve=null; lcls.bvf=0; lcls.bvg=null; lcls.bvh=0; lcls.bvi=null; lcls.bvj=0; lcls.bvk=null; lcls.bvl=0; lcls.bvm=null; lcls.bvn=0; lcls.bvo=null; lcls.bvp=0; lcls.bvq=null; lcls.bvr=0; lcls.bvs=null; lcls.bvt=0; lcls.bvu=null; lcls.bvv=0; lcls.bvw=null; lcls.bvx=0; lcls.bvy=null; lcls.bvz=0; lcls.bwa=null; lcls.bwb=0; lcls.bwc=null; lcls.bwd=0; lcls.bwe=null; lcls.bwf=0; lcls.bwg=null; lcls.bwh=0; lcls.bwi=null; lcls.bwj=0; lcls.bwk=null; lcls.bwl=0; lcls.bwm=null; lcls.bwn=0; lcls.bwo=null; lcls.bwp=0; lcls.bwq=null; lcls.bwr=0; lcls.bws=null; lcls.bwt=0; lcls.bwu=null; lcls.bwv=0; lcls.bww=null; lcls.bwx=0; lcls.bwy=null; lcls.bwz=0; lcls.bxa=null; lcls.bxb=0; lcls.bxc=null; lcls.bxd=0; lcls.bxe=null; lcls.bxf=0; lcls.bxg=null; lcls.bxh=0; lcls.bxi=null; lcls.bxj=0; lcls.bxk=null; lcls.bxl=0; lcls.bxm=null; lcls.bxn=0; lcls.bxo=null; lcls.bxp=0; lcls.bxq=null; lcls.bxr=0; lcls.bxs=null; lcls.bxt=0; lcls.bxw=null; lcls.bxx=0; lcls.bxy=null; lcls.bxz=0; lcls.bya=null; lcls.byb=0; lcls._MF_LINK_CALTAB=null; lcls._MF_LNKO_CALTAB=0; { Reference _tmpref_0 = path; lcls.byc=_tmpref_0.Bytes; lcls.byd=_tmpref_0.Index;} lcls.bye=null; lcls.byf=0; lcls.byg=null; lcls.byh=0; lcls.byi=null; lcls.byj=0; lcls.byk=null; lcls.byl=0; lcls.byp=null; lcls.byq=0; lcls.byr=null; lcls.bys=0; lcls.byt=null; lcls.byu=0; lcls.byv=null; lcls.byw=0; lcls.byx=null; lcls.byy=0; lcls.byz=null; lcls.bza=0; lcls.bzc=null; lcls.bzd=0; lcls.bze=null; lcls.bzf=0; lcls.bzh=null; lcls.bzi=0; lcls.bzl=null; lcls.bzm=0; lcls.bzr=null; lcls.bzs=0; lcls.bzt=null; lcls.bzu=0; lcls.bzw=null; lcls.bzx=0; lcls.bzy=null; lcls.bzz=0; lcls.caa=null; lcls.cab=0; lcls.cac=null; lcls.cad=0; lcls.cae=null; lcls.caf=0; lcls.cag=null; lcls.cah=0; lcls.cai=null; lcls.caj=0; lcls.cak=null; lcls.cal=0; lcls.cam=null; lcls.can=0; lcls.cao=null; lcls.cap=0; lcls.caq=null; lcls.car=0; lcls.cas=null; lcls.cat=0; lcls.cau=null; lcls.cav=0; lcls.cax=null; lcls.cay=0; lcls.caz=null; lcls.cba=0; lcls.cbb=null; lcls.cbc=0; lcls.cbd=null; lcls.cbe=0; lcls.cbf=null; lcls.cbg=0; lcls.cbh=null; lcls.cbi=0;
            // Routine 264 runs under the instance lock, and its result is returned through
            // _MF_RETTEMP.
            _MF_PERFORM_1386_264(ref lcls);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
            Control.ProgramExit(_t);
        }
        return lcls._MF_RETTEMP;
    }

    /// <summary>
    /// The third entry point that takes a path. It uses the same byc/byd binding and runs routine
    /// 263.
    /// </summary>
    [Callable]
    public int FS_CREATE_DIR(Reference path)
    {
        _MF_LCTYPE_1 lcls = default;
        RunUnitThread _t = default;
        bool lockTaken = false;
        Monitor.Enter(this, ref lockTaken);
        try
        {
            //ENTRY 'FS_CREATE_DIR'
            _t = Control.ProgramEnter(this);
            lcls._MF_LCBLOCK = Control.AllocateLocalStorage(_t,1920);
            _MF_INITDAT_0000056A(ref lcls);
            lcls.buv=null; lcls.buw=0; lcls.bva=null; lcls.bvb=0; lcls.bvc=null; lcls.bvd=0; lcls.bve=null; lcls.bvf=0; lcls.bvg=null; lcls.bvh=0; lcls.bvi=null; lcls.bvj=0; lcls.bvk=null; lcls.bvl=0; lcls.bvm=null; lcls.bvn=0; lcls.bvo=null; lcls.bvp=0; lcls.bvq=null; lcls.bvr=0; lcls.bvs=null; lcls.bvt=0; lcls.bvu=null; lcls.bvv=0; lcls.bvw=null; lcls.bvx=0; lcls.bvy=null; lcls.bvz=0; lcls.bwa=null; lcls.bwb=0; lcls.bwc=null; lcls.bwd=0; lcls.bwe=null; lcls.bwf=0; lcls.bwg=null; lcls.bwh=0; lcls.bwi=null; lcls.bwj=0; lcls.bwk=null; lcls.bwl=0; lcls.bwm=null; lcls.bwn=0; lcls.bwo=null; lcls.bwp=0; lcls.bwq=null; lcls.bwr=0; lcls.bws=null; lcls.bwt=0; lcls.bwu=null; lcls.bwv=0; lcls.bww=null; lcls.bwx=0; lcls.bwy=null; lcls.bwz=0; lcls.bxa=null; lcls.bxb=0; lcls.bxc=null; lcls.bxd=0; lcls.bxe=null; lcls.bxf=0; lcls.bxg=null; lcls.bxh=0; lcls.bxi=null; lcls.bxj=0; lcls.bxk=null; lcls.bxl=0; lcls.bxm=null; lcls.bxn=0; lcls.bxo=null; lcls.bxp=0; lcls.bxq=null; lcls.bxr=0; lcls.bxs=null; lcls.bxt=0; lcls.bxw=null; lcls.bxx=0; lcls.bxy=null; lcls.bxz=0; lcls.bya=null; lcls.byb=0; lcls._MF_LINK_CALTAB=null; lcls._MF_LNKO_CALTAB=0; { Reference _tmpref_0 = path; lcls.byc=_tmpref_0.Bytes; lcls.byd=_tmpref_0.Index;} lcls.bye=null; lcls.byf=0; lcls.byg=null; lcls.byh=0; lcls.byi=null; lcls.byj=0; lcls.byk=null; lcls.byl=0; lcls.byp=null; lcls.byq=0; lcls.byr=null; lcls.bys=0; lcls.byt=null; lcls.byu=0; lcls.byv=null; lcls.byw=0; lcls.byx=null; lcls.byy=0; lcls.byz=null; lcls.bza=0; lcls.bzc=null; lcls.bzd=0; lcls.bze=null; lcls.bzf=0; lcls.bzh=null; lcls.bzi=0; lcls.bzl=null; lcls.bzm=0; lcls.bzr=null; lcls.bzs=0; lcls.bzt=null; lcls.bzu=0; lcls.bzw=null; lcls.bzx=0; lcls.bzy=null; lcls.bzz=0; lcls.caa=null; lcls.cab=0; lcls.cac=null; lcls.cad=0; lcls.cae=null; lcls.caf=0; lcls.cag=null; lcls.cah=0; lcls.cai=null; lcls.caj=0; lcls.cak=null; lcls.cal=0; lcls.cam=null; lcls.can=0; lcls.cao=null; lcls.cap=0; lcls.caq=null; lcls.car=0; lcls.cas=null; lcls.cat=0; lcls.cau=null; lcls.cav=0; lcls.cax=null; lcls.cay=0; lcls.caz=null; lcls.cba=0; lcls.cbb=null; lcls.cbc=0; lcls.cbd=null; lcls.cbe=0; lcls.cbf=null; lcls.cbg=0; lcls.cbh=null; lcls.cbi=0;
            _MF_PERFORM_1386_263(ref lcls);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
            // ProgramExit still runs if routine 263 throws, after the monitor has already been
            // released.
            Control.ProgramExit(_t);
        }
        // Returns _MF_RETTEMP as routine 263 left it. With no ref parameters, this int is the
        // caller's only result.
        return lcls._MF_RETTEMP;
    }
}
