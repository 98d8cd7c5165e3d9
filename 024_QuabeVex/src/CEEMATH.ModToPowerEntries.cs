/*
 * Exposes twenty-four callable entry points on the partial class CEEMATH. Each one fills a single
 * linkage record from its arguments and runs one _MF_PERFORM_169_N routine, with N running from 30
 * down to 7 and no routine shared between entry points. Every entry point wraps its work in
 * Control.ProgramEnter and Control.ProgramExit, and the exit sits in a finally block. The record
 * is declared afresh in each call, passed through _MF_INITDAT_000000A9, and only then given the
 * caller's arguments. Reference arguments go in as Bytes/Index pairs; Single and Double arguments
 * are copied in by value and written back through ref after the routine returns.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using System;

public partial class CEEMATH : QuabeVex.COBOL.Program.IObjectControl
{
   /// Process 'CEESIMOD' entry-point
   [Callable()]
   public System.Int32 CEESIMOD( Reference parm1i,  Reference parm2i,  Reference FC,  Reference resi)
   {
      // ProgramEnter takes this instance as an IObjectControl and returns the RunUnitThread handle
      // that the finally block passes to ProgramExit. The call sits before the try, so if
      // ProgramEnter itself throws, ProgramExit is not reached for this call.
      RunUnitThread regTh0002 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         // The record is a local declared in this call and reaches the routines only by ref, so
         // whatever those routines change in it is visible here once they return.
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         // Initialisation runs before any linkage field is set. The caller's values assigned below
         // therefore replace whatever _MF_INITDAT_000000A9 put in those fields, rather than being
         // overwritten by it.
         _MF_INITDAT_000000A9( ref linkage_template_1);
         // All four arguments here are References. Each contributes its Bytes to a _MF_LINK_ field
         // and its Index to the matching _MF_LNKO_ field, so the routine receives the argument as
         // that pair. For example, a resi whose Index is 4 leaves _MF_LNKO_resi at 4.
         linkage_template_1._MF_LINK_parm1i = parm1i.Bytes;
         linkage_template_1._MF_LNKO_parm1i = parm1i.Index;
         linkage_template_1._MF_LINK_parm2i = parm2i.Bytes;
         linkage_template_1._MF_LNKO_parm2i = parm2i.Index;
         linkage_template_1._MF_LINK_resi = resi.Bytes;
         linkage_template_1._MF_LNKO_resi = resi.Index;
         // FC is stored the same way in every entry point of this class, whatever the types of the
         // other parameters.
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         // Nothing is written back after this call. With only Reference arguments, any result the
         // routine produces reaches the caller only through the linkage pairs.
         _MF_PERFORM_169_30( ref linkage_template_1);
      }
      finally
      {
         // Because it is in finally, this exit runs both on normal return and when the perform
         // routine throws. In the throwing case the exception still propagates, and no value is
         // returned.
         Control.ProgramExit(regTh0002);
      }
      // The method returns alq, which is read after ProgramExit. The feedback code travels
      // separately in FC and is not the value returned here.
      return alq;
   }

   /// Process 'CEESSMOD' entry-point
   [Callable()]
   public System.Int32 CEESSMOD(ref System.Single parm1s, ref System.Single parm2s,  Reference FC, ref System.Single ress)
   {
      // Same enter/exit bracketing as CEESIMOD, but the two inputs and the result are Single
      // values passed by ref instead of References.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         // No integer Reference is passed here, so the parm1i, parm2i and resi pairs are set to
         // null and 0 after initialisation. They hold those values whatever _MF_INITDAT_000000A9
         // left in them.
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         // ress is copied in along with both inputs, so the routine also sees the caller's
         // incoming result value, not only parm1s and parm2s.
         linkage_template_1.parm1s = parm1s;
         linkage_template_1.parm2s = parm2s;
         linkage_template_1.ress = ress;
         _MF_PERFORM_169_29( ref linkage_template_1);
         // All three values are written back, the inputs included, so a change the routine makes
         // to parm1s or parm2s reaches the caller. These writes sit after the call inside try, so
         // if the routine throws, the caller's variables keep their entry values.
         parm1s = linkage_template_1.parm1s;
         parm2s = linkage_template_1.parm2s;
         ress = linkage_template_1.ress;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESDMOD' entry-point
   [Callable()]
   public System.Int32 CEESDMOD(ref System.Double parm1d, ref System.Double parm2d,  Reference FC, ref System.Double resd)
   {
      // Double counterpart of CEESSMOD: the record's parm1d, parm2d and resd fields take the place
      // of the Single fields, and the routine run is _MF_PERFORM_169_28.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         // The integer pairs are nulled exactly as in the Single version. Only FC is linked
         // through a Reference.
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         // For example, parm1d = 7.0 and parm2d = 2.0 enter the record unchanged. After the
         // routine returns, resd receives whatever the routine left in linkage_template_1.resd.
         linkage_template_1.parm1d = parm1d;
         linkage_template_1.parm2d = parm2d;
         linkage_template_1.resd = resd;
         _MF_PERFORM_169_28( ref linkage_template_1);
         // The write-back order does not affect the result: each ref variable takes its own field,
         // and the fields are not touched again before return.
         parm1d = linkage_template_1.parm1d;
         parm2d = linkage_template_1.parm2d;
         resd = linkage_template_1.resd;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESSNIN' entry-point
   [Callable()]
   public System.Int32 CEESSNIN(ref System.Single parm1s,  Reference FC,  Reference resi)
   {
      // A mixed shape: one Single input passed by ref, with the result going out through the resi
      // Reference instead of a ref value.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         // Only the two integer input pairs are nulled. resi is linked below from the caller's
         // Reference.
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = resi.Bytes;
         linkage_template_1._MF_LNKO_resi = resi.Index;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         // parm1s is the only value copied into the record. The parm2s and ress fields keep
         // whatever initialisation gave them.
         linkage_template_1.parm1s = parm1s;
         _MF_PERFORM_169_27( ref linkage_template_1);
         // Only parm1s is written back. resi has no value copy, so the caller sees its result only
         // through the linked pair.
         parm1s = linkage_template_1.parm1s;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESDNIN' entry-point
   [Callable()]
   public System.Int32 CEESDNIN(ref System.Double parm1d,  Reference FC,  Reference resi)
   {
      // Double counterpart of CEESSNIN: parm1d is copied in and out by value, and resi stays a
      // linked Reference. The routine run is _MF_PERFORM_169_26.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = resi.Bytes;
         linkage_template_1._MF_LNKO_resi = resi.Index;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1d = parm1d;
         _MF_PERFORM_169_26( ref linkage_template_1);
         // As in CEESSNIN, if the routine throws, this write-back is skipped and parm1d keeps its
         // entry value.
         parm1d = linkage_template_1.parm1d;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESSNWN' entry-point
   [Callable()]
   public System.Int32 CEESSNWN(ref System.Single parm1s,  Reference FC, ref System.Single ress)
   {
      // One Single input and a Single result, both by ref. All three integer pairs are nulled, and
      // FC is the only Reference.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1s = parm1s;
         linkage_template_1.ress = ress;
         // Dispatches to _MF_PERFORM_169_25. The parm2s field is not set from any argument here.
         _MF_PERFORM_169_25( ref linkage_template_1);
         // Both ref values are written back, so a routine that alters parm1s changes the caller's
         // variable as well as filling ress.
         parm1s = linkage_template_1.parm1s;
         ress = linkage_template_1.ress;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESDNWN' entry-point
   [Callable()]
   public System.Int32 CEESDNWN(ref System.Double parm1d,  Reference FC, ref System.Double resd)
   {
      // Double counterpart of CEESSNWN, using the parm1d and resd fields and _MF_PERFORM_169_24.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1d = parm1d;
         linkage_template_1.resd = resd;
         _MF_PERFORM_169_24( ref linkage_template_1);
         parm1d = linkage_template_1.parm1d;
         resd = linkage_template_1.resd;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESISGN' entry-point
   [Callable()]
   public System.Int32 CEESISGN( Reference parm1i,  Reference parm2i,  Reference FC,  Reference resi)
   {
      // The same all-Reference layout as CEESIMOD and CEESIXPI. Only the routine called differs.
      RunUnitThread regTh0002 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = parm1i.Bytes;
         linkage_template_1._MF_LNKO_parm1i = parm1i.Index;
         linkage_template_1._MF_LINK_parm2i = parm2i.Bytes;
         linkage_template_1._MF_LNKO_parm2i = parm2i.Index;
         linkage_template_1._MF_LINK_resi = resi.Bytes;
         linkage_template_1._MF_LNKO_resi = resi.Index;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         // No write-back follows, so results reach the caller only through the resi and FC pairs.
         _MF_PERFORM_169_23( ref linkage_template_1);
      }
      finally
      {
         Control.ProgramExit(regTh0002);
      }
      return alq;
   }

   /// Process 'CEESSSGN' entry-point
   [Callable()]
   public System.Int32 CEESSSGN(ref System.Single parm1s, ref System.Single parm2s,  Reference FC, ref System.Single ress)
   {
      // The same parameter layout as CEESSMOD, two Single inputs and a Single result, but it runs
      // a different routine.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1s = parm1s;
         linkage_template_1.parm2s = parm2s;
         linkage_template_1.ress = ress;
         // The record carries all three Single values in, so the routine can read ress before
         // writing it.
         _MF_PERFORM_169_22( ref linkage_template_1);
         parm1s = linkage_template_1.parm1s;
         parm2s = linkage_template_1.parm2s;
         ress = linkage_template_1.ress;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESDSGN' entry-point
   [Callable()]
   public System.Int32 CEESDSGN(ref System.Double parm1d, ref System.Double parm2d,  Reference FC, ref System.Double resd)
   {
      // Double counterpart of CEESSSGN, running _MF_PERFORM_169_21.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1d = parm1d;
         linkage_template_1.parm2d = parm2d;
         linkage_template_1.resd = resd;
         _MF_PERFORM_169_21( ref linkage_template_1);
         // parm2d is written back as well, so any change the routine makes to its second input is
         // passed on to the caller.
         parm1d = linkage_template_1.parm1d;
         parm2d = linkage_template_1.parm2d;
         resd = linkage_template_1.resd;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESSSIN' entry-point
   [Callable()]
   public System.Int32 CEESSSIN(ref System.Single parm1s,  Reference FC, ref System.Single ress)
   {
      // This layout is shared with CEESSNWN, CEESSSNH, CEESSSQT, CEESSTAN and CEESSTNH. In each of
      // them parm1s and ress go in and come back by value, and only the perform routine differs.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1s = parm1s;
         linkage_template_1.ress = ress;
         // Dispatches to _MF_PERFORM_169_20.
         _MF_PERFORM_169_20( ref linkage_template_1);
         parm1s = linkage_template_1.parm1s;
         ress = linkage_template_1.ress;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESDSIN' entry-point
   [Callable()]
   public System.Int32 CEESDSIN(ref System.Double parm1d,  Reference FC, ref System.Double resd)
   {
      // This layout is shared with CEESDNWN, CEESDSNH, CEESDSQT, CEESDTAN and CEESDTNH: a Double
      // input and a Double result by ref, with FC as the only Reference.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1d = parm1d;
         linkage_template_1.resd = resd;
         // Dispatches to _MF_PERFORM_169_19.
         _MF_PERFORM_169_19( ref linkage_template_1);
         parm1d = linkage_template_1.parm1d;
         resd = linkage_template_1.resd;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESSSNH' entry-point
   [Callable()]
   public System.Int32 CEESSSNH(ref System.Single parm1s,  Reference FC, ref System.Single ress)
   {
      // Same layout as CEESSSIN.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1s = parm1s;
         linkage_template_1.ress = ress;
         // Dispatches to _MF_PERFORM_169_18.
         _MF_PERFORM_169_18( ref linkage_template_1);
         parm1s = linkage_template_1.parm1s;
         ress = linkage_template_1.ress;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESDSNH' entry-point
   [Callable()]
   public System.Int32 CEESDSNH(ref System.Double parm1d,  Reference FC, ref System.Double resd)
   {
      // Same layout as CEESDSIN.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1d = parm1d;
         linkage_template_1.resd = resd;
         // Dispatches to _MF_PERFORM_169_17.
         _MF_PERFORM_169_17( ref linkage_template_1);
         parm1d = linkage_template_1.parm1d;
         resd = linkage_template_1.resd;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESSSQT' entry-point
   [Callable()]
   public System.Int32 CEESSSQT(ref System.Single parm1s,  Reference FC, ref System.Single ress)
   {
      // Same layout as CEESSSIN.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1s = parm1s;
         linkage_template_1.ress = ress;
         // Dispatches to _MF_PERFORM_169_16. Whatever the routine stores in ress is what the
         // caller receives, since nothing here checks or adjusts the value.
         _MF_PERFORM_169_16( ref linkage_template_1);
         parm1s = linkage_template_1.parm1s;
         ress = linkage_template_1.ress;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESDSQT' entry-point
   [Callable()]
   public System.Int32 CEESDSQT(ref System.Double parm1d,  Reference FC, ref System.Double resd)
   {
      // Same layout as CEESDSIN.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1d = parm1d;
         linkage_template_1.resd = resd;
         // Dispatches to _MF_PERFORM_169_15, and no checks on parm1d are made before the call.
         _MF_PERFORM_169_15( ref linkage_template_1);
         parm1d = linkage_template_1.parm1d;
         resd = linkage_template_1.resd;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESSTAN' entry-point
   [Callable()]
   public System.Int32 CEESSTAN(ref System.Single parm1s,  Reference FC, ref System.Single ress)
   {
      // Same layout as CEESSSIN.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1s = parm1s;
         linkage_template_1.ress = ress;
         // Dispatches to _MF_PERFORM_169_14.
         _MF_PERFORM_169_14( ref linkage_template_1);
         parm1s = linkage_template_1.parm1s;
         ress = linkage_template_1.ress;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESDTAN' entry-point
   [Callable()]
   public System.Int32 CEESDTAN(ref System.Double parm1d,  Reference FC, ref System.Double resd)
   {
      // Same layout as CEESDSIN.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1d = parm1d;
         linkage_template_1.resd = resd;
         // Dispatches to _MF_PERFORM_169_13.
         _MF_PERFORM_169_13( ref linkage_template_1);
         parm1d = linkage_template_1.parm1d;
         resd = linkage_template_1.resd;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESSTNH' entry-point
   [Callable()]
   public System.Int32 CEESSTNH(ref System.Single parm1s,  Reference FC, ref System.Single ress)
   {
      // Same layout as CEESSSIN.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1s = parm1s;
         linkage_template_1.ress = ress;
         // Dispatches to _MF_PERFORM_169_12.
         _MF_PERFORM_169_12( ref linkage_template_1);
         parm1s = linkage_template_1.parm1s;
         ress = linkage_template_1.ress;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESDTNH' entry-point
   [Callable()]
   public System.Int32 CEESDTNH(ref System.Double parm1d,  Reference FC, ref System.Double resd)
   {
      // Same layout as CEESDSIN.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1d = parm1d;
         linkage_template_1.resd = resd;
         // Dispatches to _MF_PERFORM_169_11.
         _MF_PERFORM_169_11( ref linkage_template_1);
         parm1d = linkage_template_1.parm1d;
         resd = linkage_template_1.resd;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESIXPI' entry-point
   [Callable()]
   public System.Int32 CEESIXPI( Reference parm1i,  Reference parm2i,  Reference FC,  Reference resi)
   {
      // The all-Reference layout again, as in CEESIMOD and CEESISGN.
      RunUnitThread regTh0002 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = parm1i.Bytes;
         linkage_template_1._MF_LNKO_parm1i = parm1i.Index;
         linkage_template_1._MF_LINK_parm2i = parm2i.Bytes;
         linkage_template_1._MF_LNKO_parm2i = parm2i.Index;
         linkage_template_1._MF_LINK_resi = resi.Bytes;
         linkage_template_1._MF_LNKO_resi = resi.Index;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         // Dispatches to _MF_PERFORM_169_10, with no write-back afterwards.
         _MF_PERFORM_169_10( ref linkage_template_1);
      }
      finally
      {
         Control.ProgramExit(regTh0002);
      }
      return alq;
   }

   /// Process 'CEESSXPI' entry-point
   [Callable()]
   public System.Int32 CEESSXPI(ref System.Single parm1s,  Reference parm2i,  Reference FC, ref System.Single ress)
   {
      // This and CEESDXPI are the only entry points here that pair a floating input with an
      // integer Reference input. parm2i is linked as a Reference, while parm1s and ress travel by
      // value.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         // parm1i and resi are nulled, but parm2i is linked below. Every other Single or Double
         // entry point except CEESDXPI nulls parm2i.
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = parm2i.Bytes;
         linkage_template_1._MF_LNKO_parm2i = parm2i.Index;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1s = parm1s;
         linkage_template_1.ress = ress;
         // Dispatches to _MF_PERFORM_169_9.
         _MF_PERFORM_169_9( ref linkage_template_1);
         // parm2i is not written back, because it was linked as a pair rather than copied. Only
         // the two Single values return through ref.
         parm1s = linkage_template_1.parm1s;
         ress = linkage_template_1.ress;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESDXPI' entry-point
   [Callable()]
   public System.Int32 CEESDXPI(ref System.Double parm1d,  Reference parm2i,  Reference FC, ref System.Double resd)
   {
      // Double counterpart of CEESSXPI: parm1d and resd go by value, and parm2i is linked through
      // its Reference.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = parm2i.Bytes;
         linkage_template_1._MF_LNKO_parm2i = parm2i.Index;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1d = parm1d;
         linkage_template_1.resd = resd;
         // Dispatches to _MF_PERFORM_169_8.
         _MF_PERFORM_169_8( ref linkage_template_1);
         parm1d = linkage_template_1.parm1d;
         resd = linkage_template_1.resd;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }

   /// Process 'CEESSXPS' entry-point
   [Callable()]
   public System.Int32 CEESSXPS(ref System.Single parm1s, ref System.Single parm2s,  Reference FC, ref System.Single ress)
   {
      // Two Single inputs and a Single result, the layout also used by CEESSMOD and CEESSSGN. This
      // entry point dispatches to _MF_PERFORM_169_7, the lowest-numbered routine called in this
      // class.
      RunUnitThread regTh0003 = Control.ProgramEnter((IObjectControl)this);
      try
      {
         _MF_LCTYPE_1 linkage_template_1 = default(_MF_LCTYPE_1);
         _MF_INITDAT_000000A9( ref linkage_template_1);
         linkage_template_1._MF_LINK_parm1i = null;
         linkage_template_1._MF_LNKO_parm1i = 0;
         linkage_template_1._MF_LINK_parm2i = null;
         linkage_template_1._MF_LNKO_parm2i = 0;
         linkage_template_1._MF_LINK_resi = null;
         linkage_template_1._MF_LNKO_resi = 0;
         linkage_template_1._MF_LINK_FC = FC.Bytes;
         linkage_template_1._MF_LNKO_FC = FC.Index;
         linkage_template_1.parm1s = parm1s;
         linkage_template_1.parm2s = parm2s;
         linkage_template_1.ress = ress;
         _MF_PERFORM_169_7( ref linkage_template_1);
         // The write-back completes before the finally block runs, so the caller's ress is already
         // set when ProgramExit is called.
         parm1s = linkage_template_1.parm1s;
         parm2s = linkage_template_1.parm2s;
         ress = linkage_template_1.ress;
      }
      finally
      {
         Control.ProgramExit(regTh0003);
      }
      return alq;
   }
}
