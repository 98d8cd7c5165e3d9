public partial class ControlCheckProgram
{
	/// <summary>
	/// Prepares storage before each call. Under the instance monitor it fills the shared 1264-byte
	/// working storage, but only the first time or after _MF_CANCEL. It then clears two 4-byte
	/// fields of the thread block once per thread and finally sets the record's ResultCode to zero.
	/// The caller must set _MF_LCDATA._MF_TLBLOCK first, because the per-thread step writes into
	/// it; ProcessPair allocates it just before this call.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName()]
	private void _MF_INITDAT_0000254B(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// Works through a local copy of the reference, so every write below lands in the
		// instance's shared array; the layout must fit the 1264 bytes the constructor allocates.
		byte[] _MF_TEMP_WSBT = _MF_WSBLOCK;
		// Passed by ref to the enter helper and not read again in this method.
		bool _MF_1st = default(bool);
		// The lock is on this instance, so two threads using the same object cannot both run the
		// fill; different instances fill their own blocks independently.
		QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref _MF_1st);
		// Checked inside the lock, so a thread that arrives while another is filling waits and
		// then skips the fill instead of repeating it.
		if (_MF_FIRST_TIME_1 == 0)
		{
			// Set before the fill; threads that take the lock later see 1 and go straight to the
			// per-thread step.
			_MF_FIRST_TIME_1 = 1;
			// Fills all 1264 bytes with 32, the space byte in the ASCII charset the class
			// declares, so any range not written below, such as offsets 1012 to 1027, keeps space
			// bytes rather than zeros.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,0,(byte)32,1264);
			// Literal source for the text fields; the copies below read runs of it starting at
			// offsets 4, 11, 23 and onward in steps of 12.
			byte[] _MF_TEMP_LITBT = _MF_LITBLOCK;
			// Seven bytes from literal offset 4 go to offset 0; offset 7 keeps its space byte and
			// sits between this field and the one at 8.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_TEMP_WSBT, 0, _MF_TEMP_LITBT, 4, 7);
			// From here to offset 167 the block is ten 16-byte entries, each a 12-byte text field
			// followed by a 32-bit value: text at 8 and value at 20, text at 24 and value at 36,
			// and so on up to text at 152 and value at 164.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_TEMP_WSBT, 8, _MF_TEMP_LITBT, 11, 12);
			// The entry values double from one entry to the next: 1 at offset 20, 2 at 36, 4 at
			// 52, up to 512 at 164, so each entry's value has exactly one bit set and no two
			// entries share it.
			QuabeVex.COBOL.Program.Comp5.Store32bit(1,_MF_TEMP_WSBT,20);
			// The second entry's text is twelve spaces rather than a literal copy; the whole-block
			// fill already left these bytes as spaces, so this write repeats them.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,24,(byte)32,12);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,36);
			// The entry at 24 takes no literal, so the literal runs stay contiguous while the
			// targets jump by 16. Entry n (n ≥ 2, first entry n = 0) copies literal bytes from
			// 23+12(n−2) into offset 8+16n. For n = 3 that is literal 35 into offset 56, and for n
			// = 9 it is literal 107 into 152, so the last literal byte read is 118.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_TEMP_WSBT, 40, _MF_TEMP_LITBT, 23, 12);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,52);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_TEMP_WSBT, 56, _MF_TEMP_LITBT, 35, 12);
			QuabeVex.COBOL.Program.Comp5.Store32bit(8,_MF_TEMP_WSBT,68);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_TEMP_WSBT, 72, _MF_TEMP_LITBT, 47, 12);
			QuabeVex.COBOL.Program.Comp5.Store32bit(16,_MF_TEMP_WSBT,84);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_TEMP_WSBT, 88, _MF_TEMP_LITBT, 59, 12);
			QuabeVex.COBOL.Program.Comp5.Store32bit(32,_MF_TEMP_WSBT,100);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_TEMP_WSBT, 104, _MF_TEMP_LITBT, 71, 12);
			QuabeVex.COBOL.Program.Comp5.Store32bit(64,_MF_TEMP_WSBT,116);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_TEMP_WSBT, 120, _MF_TEMP_LITBT, 83, 12);
			QuabeVex.COBOL.Program.Comp5.Store32bit(128,_MF_TEMP_WSBT,132);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_TEMP_WSBT, 136, _MF_TEMP_LITBT, 95, 12);
			QuabeVex.COBOL.Program.Comp5.Store32bit(256,_MF_TEMP_WSBT,148);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_TEMP_WSBT, 152, _MF_TEMP_LITBT, 107, 12);
			// The 512 at 164 closes the ten-entry table; offset 168 starts the next region.
			QuabeVex.COBOL.Program.Comp5.Store32bit(512,_MF_TEMP_WSBT,164);
			// From offset 168 through 1011 every 4-byte slot is written, with no gaps; slots meant
			// to be zero get a 4-byte zero fill instead of a stored 0.
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,168);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,172);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,176);
			// This zero fill leaves the slot at 180 as four zero bytes, the same result a stored 0
			// would give whatever the byte order.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,180,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,184);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,188);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,192);
			// Values of 250 and above in this run are mostly followed by a zero slot, as here at
			// 200, but the 250 at 864 is followed by 4; edits should copy the exact sequence
			// rather than assume a pattern.
			QuabeVex.COBOL.Program.Comp5.Store32bit(254,_MF_TEMP_WSBT,196);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,200,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(5,_MF_TEMP_WSBT,204);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,208);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,212);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,216,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,220);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,224);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,228);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,232);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,236);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,240);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,244);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,248);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,252);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,256);
			QuabeVex.COBOL.Program.Comp5.Store32bit(254,_MF_TEMP_WSBT,260);
			// Eight zero bytes clear the two slots at 264 and 268 in one call; the next stored
			// value is at 272.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,264,(byte)0,8);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,272);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,276);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,280);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,284,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,288);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,292);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,296);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,300);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,304);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,308);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,312);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,316);
			QuabeVex.COBOL.Program.Comp5.Store32bit(255,_MF_TEMP_WSBT,320);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,324,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,328);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,332);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,336);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,340);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,344);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,348);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,352);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,356);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,360);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,364);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,368);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,372);
			QuabeVex.COBOL.Program.Comp5.Store32bit(10,_MF_TEMP_WSBT,376);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,380);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,384);
			QuabeVex.COBOL.Program.Comp5.Store32bit(253,_MF_TEMP_WSBT,388);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,392,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(253,_MF_TEMP_WSBT,396);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,400,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,404);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,408);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,412);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,416);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,420);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,424);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,428);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,432);
			QuabeVex.COBOL.Program.Comp5.Store32bit(253,_MF_TEMP_WSBT,436);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,440,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,444);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,448);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,452);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,456);
			QuabeVex.COBOL.Program.Comp5.Store32bit(6,_MF_TEMP_WSBT,460);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,464);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,468);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,472);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,476);
			QuabeVex.COBOL.Program.Comp5.Store32bit(254,_MF_TEMP_WSBT,480);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,484,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,488);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,492);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,496);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,500);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,504);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,508);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,512);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,516);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,520);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,524);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,528);
			QuabeVex.COBOL.Program.Comp5.Store32bit(254,_MF_TEMP_WSBT,532);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,536,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,540);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,544);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,548);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,552);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,556);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,560);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,564);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,568);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,572);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,576);
			QuabeVex.COBOL.Program.Comp5.Store32bit(1,_MF_TEMP_WSBT,580);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,584);
			QuabeVex.COBOL.Program.Comp5.Store32bit(253,_MF_TEMP_WSBT,588);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,592,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,596);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,600);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,604);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,608);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,612);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,616);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,620);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,624);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,628,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,632);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,636);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,640);
			QuabeVex.COBOL.Program.Comp5.Store32bit(250,_MF_TEMP_WSBT,644);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,648,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,652);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,656);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,660);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,664,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,668);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,672);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,676);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,680);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,684);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,688);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,692);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,696);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,700);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,704);
			QuabeVex.COBOL.Program.Comp5.Store32bit(254,_MF_TEMP_WSBT,708);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,712,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,716);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,720);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,724);
			QuabeVex.COBOL.Program.Comp5.Store32bit(254,_MF_TEMP_WSBT,728);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,732,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,736);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,740);
			QuabeVex.COBOL.Program.Comp5.Store32bit(1,_MF_TEMP_WSBT,744);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,748,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,752);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,756);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,760,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,764);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,768);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,772);
			QuabeVex.COBOL.Program.Comp5.Store32bit(255,_MF_TEMP_WSBT,776);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,780,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,784);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,788);
			QuabeVex.COBOL.Program.Comp5.Store32bit(2,_MF_TEMP_WSBT,792);
			QuabeVex.COBOL.Program.Comp5.Store32bit(1,_MF_TEMP_WSBT,796);
			QuabeVex.COBOL.Program.Comp5.Store32bit(80,_MF_TEMP_WSBT,800);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,804);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,808);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,812);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,816);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,820);
			QuabeVex.COBOL.Program.Comp5.Store32bit(254,_MF_TEMP_WSBT,824);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,828,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(1,_MF_TEMP_WSBT,832);
			QuabeVex.COBOL.Program.Comp5.Store32bit(253,_MF_TEMP_WSBT,836);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,840,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,844);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,848);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,852);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,856);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,860);
			QuabeVex.COBOL.Program.Comp5.Store32bit(250,_MF_TEMP_WSBT,864);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,868);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,872);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,876);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,880);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,884);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,888);
			QuabeVex.COBOL.Program.Comp5.Store32bit(254,_MF_TEMP_WSBT,892);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_TEMP_WSBT,896,(byte)0,4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(1,_MF_TEMP_WSBT,900);
			QuabeVex.COBOL.Program.Comp5.Store32bit(3,_MF_TEMP_WSBT,904);
			QuabeVex.COBOL.Program.Comp5.Store32bit(4,_MF_TEMP_WSBT,908);
			QuabeVex.COBOL.Program.Comp5.Store32bit(1,_MF_TEMP_WSBT,912);
			QuabeVex.COBOL.Program.Comp5.Store32bit(1,_MF_TEMP_WSBT,916);
			// From here on, every stored value is at least 37 and one more than a multiple of 4
			// (37 = 4·9+1, 733 = 4·183+1), unlike the small values before it.
			QuabeVex.COBOL.Program.Comp5.Store32bit(37,_MF_TEMP_WSBT,920);
			QuabeVex.COBOL.Program.Comp5.Store32bit(37,_MF_TEMP_WSBT,924);
			QuabeVex.COBOL.Program.Comp5.Store32bit(401,_MF_TEMP_WSBT,928);
			QuabeVex.COBOL.Program.Comp5.Store32bit(81,_MF_TEMP_WSBT,932);
			QuabeVex.COBOL.Program.Comp5.Store32bit(101,_MF_TEMP_WSBT,936);
			QuabeVex.COBOL.Program.Comp5.Store32bit(101,_MF_TEMP_WSBT,940);
			QuabeVex.COBOL.Program.Comp5.Store32bit(101,_MF_TEMP_WSBT,944);
			QuabeVex.COBOL.Program.Comp5.Store32bit(101,_MF_TEMP_WSBT,948);
			QuabeVex.COBOL.Program.Comp5.Store32bit(105,_MF_TEMP_WSBT,952);
			QuabeVex.COBOL.Program.Comp5.Store32bit(141,_MF_TEMP_WSBT,956);
			QuabeVex.COBOL.Program.Comp5.Store32bit(161,_MF_TEMP_WSBT,960);
			QuabeVex.COBOL.Program.Comp5.Store32bit(181,_MF_TEMP_WSBT,964);
			QuabeVex.COBOL.Program.Comp5.Store32bit(161,_MF_TEMP_WSBT,968);
			QuabeVex.COBOL.Program.Comp5.Store32bit(209,_MF_TEMP_WSBT,972);
			QuabeVex.COBOL.Program.Comp5.Store32bit(293,_MF_TEMP_WSBT,976);
			QuabeVex.COBOL.Program.Comp5.Store32bit(345,_MF_TEMP_WSBT,980);
			QuabeVex.COBOL.Program.Comp5.Store32bit(181,_MF_TEMP_WSBT,984);
			QuabeVex.COBOL.Program.Comp5.Store32bit(381,_MF_TEMP_WSBT,988);
			QuabeVex.COBOL.Program.Comp5.Store32bit(401,_MF_TEMP_WSBT,992);
			QuabeVex.COBOL.Program.Comp5.Store32bit(401,_MF_TEMP_WSBT,996);
			QuabeVex.COBOL.Program.Comp5.Store32bit(401,_MF_TEMP_WSBT,1000);
			QuabeVex.COBOL.Program.Comp5.Store32bit(401,_MF_TEMP_WSBT,1004);
			QuabeVex.COBOL.Program.Comp5.Store32bit(401,_MF_TEMP_WSBT,1008);
			// Writing jumps from 1008 to 1028, so the slots 1012 through 1024 are never written
			// and keep four space bytes each from the opening fill.
			QuabeVex.COBOL.Program.Comp5.Store32bit(429,_MF_TEMP_WSBT,1028);
			QuabeVex.COBOL.Program.Comp5.Store32bit(429,_MF_TEMP_WSBT,1032);
			QuabeVex.COBOL.Program.Comp5.Store32bit(449,_MF_TEMP_WSBT,1036);
			QuabeVex.COBOL.Program.Comp5.Store32bit(449,_MF_TEMP_WSBT,1040);
			QuabeVex.COBOL.Program.Comp5.Store32bit(485,_MF_TEMP_WSBT,1044);
			// Slots 1048 through 1064 are skipped and likewise keep the space fill.
			QuabeVex.COBOL.Program.Comp5.Store32bit(513,_MF_TEMP_WSBT,1068);
			QuabeVex.COBOL.Program.Comp5.Store32bit(549,_MF_TEMP_WSBT,1072);
			QuabeVex.COBOL.Program.Comp5.Store32bit(81,_MF_TEMP_WSBT,1076);
			// Slots 1080 through 1104, before this one, keep the space fill.
			QuabeVex.COBOL.Program.Comp5.Store32bit(577,_MF_TEMP_WSBT,1108);
			QuabeVex.COBOL.Program.Comp5.Store32bit(589,_MF_TEMP_WSBT,1112);
			QuabeVex.COBOL.Program.Comp5.Store32bit(617,_MF_TEMP_WSBT,1116);
			QuabeVex.COBOL.Program.Comp5.Store32bit(577,_MF_TEMP_WSBT,1120);
			QuabeVex.COBOL.Program.Comp5.Store32bit(577,_MF_TEMP_WSBT,1124);
			QuabeVex.COBOL.Program.Comp5.Store32bit(549,_MF_TEMP_WSBT,1128);
			// Slots 1132 through 1144 are skipped and stay as spaces.
			QuabeVex.COBOL.Program.Comp5.Store32bit(637,_MF_TEMP_WSBT,1148);
			QuabeVex.COBOL.Program.Comp5.Store32bit(637,_MF_TEMP_WSBT,1152);
			// Slots 1156 through 1184 are skipped; at 32 bytes, this is the longest unwritten run
			// in the block.
			QuabeVex.COBOL.Program.Comp5.Store32bit(665,_MF_TEMP_WSBT,1188);
			QuabeVex.COBOL.Program.Comp5.Store32bit(665,_MF_TEMP_WSBT,1192);
			QuabeVex.COBOL.Program.Comp5.Store32bit(665,_MF_TEMP_WSBT,1196);
			QuabeVex.COBOL.Program.Comp5.Store32bit(665,_MF_TEMP_WSBT,1200);
			// Slots 1204 through 1224 are skipped and keep the space fill.
			QuabeVex.COBOL.Program.Comp5.Store32bit(677,_MF_TEMP_WSBT,1228);
			QuabeVex.COBOL.Program.Comp5.Store32bit(677,_MF_TEMP_WSBT,1232);
			QuabeVex.COBOL.Program.Comp5.Store32bit(677,_MF_TEMP_WSBT,1236);
			QuabeVex.COBOL.Program.Comp5.Store32bit(705,_MF_TEMP_WSBT,1240);
			QuabeVex.COBOL.Program.Comp5.Store32bit(705,_MF_TEMP_WSBT,1244);
			QuabeVex.COBOL.Program.Comp5.Store32bit(733,_MF_TEMP_WSBT,1248);
			QuabeVex.COBOL.Program.Comp5.Store32bit(733,_MF_TEMP_WSBT,1252);
			QuabeVex.COBOL.Program.Comp5.Store32bit(733,_MF_TEMP_WSBT,1256);
			// This final slot, bytes 1260 to 1263, ends exactly at the 1264-byte boundary; any
			// later offset would fall outside the array the constructor allocates.
			QuabeVex.COBOL.Program.Comp5.Store32bit(665,_MF_TEMP_WSBT,1260);
		}
		// The lock covers only the shared fill; the per-thread step below runs outside it and
		// relies on the thread-static flag instead.
		QuabeVex.COBOL.Program.Threading.MonitorExit(this);
		// The flag is thread-static, so this runs once per thread across all instances: a second
		// instance used later on the same thread skips it, and only the constructor or _MF_CANCEL
		// on that thread resets it.
		if (_MF_FIRST_THRD_1 == 0)
		{
			_MF_FIRST_THRD_1 = 1;
			// Zeroes bytes 0 to 3 of the 240-byte thread block, which ProcessPair requests with
			// fill byte 32; bytes 4 to 235 stay as allocated.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_TLBLOCK,0,(byte)0,4);
			// Zeroes the last four bytes, 236 to 239, of the 240-byte block; together with the
			// step above, these are the only bytes this method sets there.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_TLBLOCK,236,(byte)0,4);
		}
		// Runs on every call, first or not, so the record leaves setup with ResultCode zero.
		_MF_LCDATA.ResultCode = 0L;
	}
}
