/*
 * Searches and positions within file records using one shared working-storage byte array,
 * _MF_WSBLOCK, addressed at fixed offsets. Comp5 reads and writes its 32- and 64-bit fields, and
 * two-byte status values are copied from or compared with _MF_LITBLOCK. Control enters at
 * _MF_PERFORM_802794_273, which takes _MF_PERFORM_802794_284 when uu holds 4294967295 and
 * _MF_PERFORM_802794_285 otherwise; _MF_PERFORM_802794_282 sets uu to that value when the entry
 * count it reads is zero. The first byte of the status at 35296 steers every step: loops keep
 * going while it is 48 and stop when a callee changes it. Results are left in bytes 64549 and
 * 64554 and in the position saved at 64424, while the reference fields of _MF_LCDATA are shared by
 * ref between all calls.
 */
namespace QuabeVex.COBOL.FileHandler // GARDELIO
{
  using System;
  using System.Runtime.CompilerServices;
  using QuabeVex.COBOL.Program;
  public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
  {
    /// <summary>
    /// Acts only when the 32-bit value at 37068 is not 4294967295, the all-ones value. It then sets
    /// byte 35297, the second byte of the two-byte status at 35296, to 50 and hands the value to
    /// _MF_PERFORM_802794_463 through 35484. When the value is all ones, nothing is changed.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_428(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 540 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 540 "GARDELIO.cbl"
      if (Comp5.Load32bitU(_as, 37068, 4) != 4294967295L)
      #line 540 "GARDELIO.cbl"
      {
        _as[35297] = 50;
        #line 540 "GARDELIO.cbl"
        // 35484 is the same input field that _MF_PERFORM_802794_279 and _MF_PERFORM_802794_228
        // fill before they call _MF_PERFORM_802794_280.
        Buffer.BlockCopy(_as, 37068, _as, 35484, 4);
        #line 540 "GARDELIO.cbl"
        _MF_PERFORM_802794_463(ref _MF_LCDATA);
      }
    }
    
    /// <summary>
    /// Turns the status at 35296 into a result code in byte 64549. A status whose first byte is not
    /// 48 gives 1, 6 or 12; when the first byte is 48, the existing code is raised by 10 only when
    /// byte 64545 is 4.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_334(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 496 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 496 "GARDELIO.cbl"
      if (_as[35296] != 48)
      #line 497 "GARDELIO.cbl"
      {
        #line 536 "GARDELIO.cbl"
        // The whole two-byte status is compared here, not just its first byte. Only a match with
        // literal 2879 leads to _MF_PERFORM_802794_314 and the 1-or-6 choice.
        if (Alphanumeric.CompareAlphaToAlpha(_as, 35296, _MF_LITBLOCK, 2879, 2) == 0)
        #line 537 "GARDELIO.cbl"
        {
          #line 538 "GARDELIO.cbl"
          _MF_PERFORM_802794_314(ref _MF_LCDATA);
          #line 540 "GARDELIO.cbl"
          // _MF_PERFORM_802794_314 runs first, so this tests the flag at 35298 as that call leaves
          // it: 0 gives code 1, any other value gives 6.
          if (_as[35298] == 0)
          #line 542 "GARDELIO.cbl"
          {
            #line 543 "GARDELIO.cbl"
            _as[64549] = 1;
          }
          #line 545 "GARDELIO.cbl"
          else
          #line 546 "GARDELIO.cbl"
          {
            #line 547 "GARDELIO.cbl"
            _as[64549] = 6;
          }
        }
        #line 549 "GARDELIO.cbl"
        else
        #line 550 "GARDELIO.cbl"
        {
          #line 551 "GARDELIO.cbl"
          _as[64549] = 12;
        }
      }
      #line 552 "GARDELIO.cbl"
      else
      #line 553 "GARDELIO.cbl"
      {
        #line 556 "GARDELIO.cbl"
        if (_as[64545] == 4)
        #line 557 "GARDELIO.cbl"
        {
          #line 558 "GARDELIO.cbl"
          // Plain byte addition that wraps above 255. Example: code 2 becomes 12, but a code of
          // 250 would become 4.
          _as[64549] = (byte)(_as[64549] + 10);
        }
      }
    }
    
    /// <summary>
    /// Calls _MF_PERFORM_802794_348, then compares the 32-bit values at 65120 and 64920. If they
    /// are equal, it sets the status byte to 1, which _MF_PERFORM_802794_285 tests for. Otherwise
    /// it starts the backward search of _MF_PERFORM_802794_564 from 65120.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_287(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 509 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 510 "GARDELIO.cbl"
      _MF_PERFORM_802794_348(ref _MF_LCDATA);
      #line 511 "GARDELIO.cbl"
      if (Comp5.Load32bitU(_as, 65120, 4) == Comp5.Load32bitU(_as, 64920, 4))
      #line 512 "GARDELIO.cbl"
      {
        #line 513 "GARDELIO.cbl"
        _as[35296] = 1;
      }
      #line 515 "GARDELIO.cbl"
      else
      #line 516 "GARDELIO.cbl"
      {
        #line 517 "GARDELIO.cbl"
        // _MF_PERFORM_802794_564 and _MF_PERFORM_802794_577 work on the position at 40288, so it
        // must be loaded before the call.
        Buffer.BlockCopy(_as, 65120, _as, 40288, 4);
        #line 518 "GARDELIO.cbl"
        _MF_PERFORM_802794_564(ref _MF_LCDATA);
        #line 519 "GARDELIO.cbl"
        if (_as[35296] == 0)
        #line 520 "GARDELIO.cbl"
        {
          #line 521 "GARDELIO.cbl"
          // Runs only when the search left the status byte at 0. Other values, including 48, skip
          // it.
          _MF_PERFORM_802794_305(ref _MF_LCDATA);
        }
      }
    }
    
    /// <summary>
    /// Steps the position at 40288 back by one unit, first saving the old value in 40292. The flags
    /// at 65078, 65128, 64981 and 40265 choose the method. Fixed-size branches subtract stored
    /// 32-bit amounts. The other branches subtract 1 and take the new position from 35504, which
    /// _MF_PERFORM_802794_476 or _MF_PERFORM_802794_477 fills.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_577(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 458 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 462 "GARDELIO.cbl"
      Buffer.BlockCopy(_as, 40288, _as, 40292, 4);
      #line 463 "GARDELIO.cbl"
      // The first pair of branches applies only when byte 65078 is nonzero and the 32-bit value at
      // 65128 is zero. Every other combination uses the second pair.
      if (_as[65078] != 0 && Comp5.Load32bitU(_as, 65128, 4) == 0)
      #line 465 "GARDELIO.cbl"
      {
        #line 466 "GARDELIO.cbl"
        if (_as[64981] == 0)
        #line 467 "GARDELIO.cbl"
        {
          #line 468 "GARDELIO.cbl"
          // Two subtractions in a row. Example: 40288 = 1000, 64792 = 100 and 40252 = 20 leave
          // 880.
          Comp5.Store32bit((int) (Comp5.Load32bitU(_as, 40288, 4) - Comp5.Load32bitU(_as, 64792, 4)), _as, 40288);
          #line 469 "GARDELIO.cbl"
          Comp5.Store32bit((int) (Comp5.Load32bitU(_as, 40288, 4) - Comp5.Load32bitU(_as, 40252, 4)), _as, 40288);
        }
        #line 471 "GARDELIO.cbl"
        else
        #line 472 "GARDELIO.cbl"
        {
          #line 476 "GARDELIO.cbl"
          // Steps back to the last byte before the current position, so that
          // _MF_PERFORM_802794_476 can find where that earlier entry starts. Its result is read
          // back from 35504 on the next line.
          Comp5.Store32bit((int) (Comp5.Load32bitU(_as, 40288, 4) - 1), _as, 40288);
          #line 477 "GARDELIO.cbl"
          _MF_PERFORM_802794_476(ref _MF_LCDATA);
          #line 478 "GARDELIO.cbl"
          Buffer.BlockCopy(_as, 35504, _as, 40288, 4);
        }
      }
      #line 479 "GARDELIO.cbl"
      else
      #line 480 "GARDELIO.cbl"
      {
        #line 481 "GARDELIO.cbl"
        if (_as[40265] == 0)
        #line 482 "GARDELIO.cbl"
        {
          #line 483 "GARDELIO.cbl"
          // Example: 40288 = 1000 and 40220 = 64 leave 936.
          Comp5.Store32bit((int) (Comp5.Load32bitU(_as, 40288, 4) - Comp5.Load32bitU(_as, 40220, 4)), _as, 40288);
        }
        #line 485 "GARDELIO.cbl"
        else
        #line 486 "GARDELIO.cbl"
        {
          #line 490 "GARDELIO.cbl"
          Comp5.Store32bit((int) (Comp5.Load32bitU(_as, 40288, 4) - 1), _as, 40288);
          #line 491 "GARDELIO.cbl"
          _MF_PERFORM_802794_477(ref _MF_LCDATA);
          #line 492 "GARDELIO.cbl"
          Buffer.BlockCopy(_as, 35504, _as, 40288, 4);
        }
      }
    }
    
    /// <summary>
    /// Repeats the one-step move of _MF_PERFORM_802794_577 followed by _MF_PERFORM_802794_576 until
    /// the status byte is no longer 48. There is no pass counter, so the loop ends only when one of
    /// those calls changes the status.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_564(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 523 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 527 "GARDELIO.cbl"
      while (true)
      #line 528 "GARDELIO.cbl"
      {
        #line 523 "GARDELIO.cbl"
        _MF_PERFORM_802794_577(ref _MF_LCDATA);
        #line 524 "GARDELIO.cbl"
        _MF_PERFORM_802794_576(ref _MF_LCDATA);
        #line 525 "GARDELIO.cbl"
        {
          #line 526 "GARDELIO.cbl"
          if (_as[35296] != 48)
          #line 527 "GARDELIO.cbl"
          {
            #line 527 "GARDELIO.cbl"
            break;
          }
          #line 528 "GARDELIO.cbl"
          // Each new pass restarts from the value at 65120 rather than continuing from 40288. That
          // value moves only if a called method updates 65120.
          Buffer.BlockCopy(_as, 65120, _as, 40288, 4);
        }
      }
      #line 535 "GARDELIO.cbl"
      // Only a status byte of 0 after the loop goes on to _MF_PERFORM_802794_304 and
      // _MF_PERFORM_802794_305. Any other value ends the method with the status left as the loop
      // produced it.
      if (_as[35296] == 0)
      #line 536 "GARDELIO.cbl"
      {
        #line 537 "GARDELIO.cbl"
        _MF_PERFORM_802794_304(ref _MF_LCDATA);
        #line 538 "GARDELIO.cbl"
        _MF_PERFORM_802794_305(ref _MF_LCDATA);
      }
    }
    
    /// <summary>
    /// Calls _MF_PERFORM_802794_560. If the status byte is then 0, it calls _MF_PERFORM_802794_327
    /// and, when that leaves 48, the backward loop of _MF_PERFORM_802794_564. Any nonzero status
    /// after the first call goes to _MF_PERFORM_802794_301 instead.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_294(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 585 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 586 "GARDELIO.cbl"
      _MF_PERFORM_802794_560(ref _MF_LCDATA);
      #line 588 "GARDELIO.cbl"
      if (_as[35296] == 0)
      #line 589 "GARDELIO.cbl"
      {
        #line 590 "GARDELIO.cbl"
        _MF_PERFORM_802794_327(ref _MF_LCDATA);
        #line 592 "GARDELIO.cbl"
        if (_as[35296] == 48)
        #line 593 "GARDELIO.cbl"
        {
          #line 594 "GARDELIO.cbl"
          _MF_PERFORM_802794_564(ref _MF_LCDATA);
        }
      }
      #line 597 "GARDELIO.cbl"
      else
      #line 598 "GARDELIO.cbl"
      {
        #line 599 "GARDELIO.cbl"
        _MF_PERFORM_802794_301(ref _MF_LCDATA);
      }
    }
    
    /// <summary>
    /// Runs _MF_PERFORM_802794_294, then raises a status byte of 0 to 1 or of 1 to 2. Values of 2
    /// and above, including 48, are left unchanged.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_293(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 583 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 583 "GARDELIO.cbl"
      _MF_PERFORM_802794_294(ref _MF_LCDATA);
      #line 584 "GARDELIO.cbl"
      if (_as[35296] < 2)
      #line 585 "GARDELIO.cbl"
      {
        #line 586 "GARDELIO.cbl"
        _as[35296] = (byte)(_as[35296] + 1);
      }
    }
    
    /// <summary>
    /// Runs three steps in a fixed order with no status test between them, so a failure in the
    /// first does not stop the other two.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_291(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 546 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 547 "GARDELIO.cbl"
      _MF_PERFORM_802794_554(ref _MF_LCDATA);
      #line 548 "GARDELIO.cbl"
      _MF_PERFORM_802794_555(ref _MF_LCDATA);
      #line 549 "GARDELIO.cbl"
      _MF_PERFORM_802794_559(ref _MF_LCDATA);
    }
    
    /// <summary>
    /// Sets the search length ux and the mode uy from the request byte at 37080, then performs the
    /// search through _MF_PERFORM_802794_291 or _MF_PERFORM_802794_292. Some modes add a second
    /// step through _MF_PERFORM_802794_293 while the status byte is 2 or less.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_289(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 571 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 572 "GARDELIO.cbl"
      // 255 is kept because _MF_PERFORM_802794_290 sets it after a failed search. Every other
      // value is reset to 0 before a new search.
      if (_as[64550] != 255)
      #line 573 "GARDELIO.cbl"
      {
        #line 574 "GARDELIO.cbl"
        _as[64550] = 0;
      }
      // The search compares ux bytes: the key's value (40212, without the duplicate counter
      // that 40216 adds, so the first of equal keys is found), unless the request gives a
      // shorter length below.
      this.ux = Comp5.Load32bitU(_as, 40212, 4);
      #line 576 "GARDELIO.cbl"
      // Request 0 is the only one handled by _MF_PERFORM_802794_291, always with uy = 1.
      if (_as[37080] == 0)
      #line 577 "GARDELIO.cbl"
      {
        #line 578 "GARDELIO.cbl"
        this.uy = 1;
        #line 579 "GARDELIO.cbl"
        _MF_PERFORM_802794_291(ref _MF_LCDATA);
      }
      #line 580 "GARDELIO.cbl"
      else
      #line 581 "GARDELIO.cbl"
      {
        #line 582 "GARDELIO.cbl"
        // Example: with 40212 = 20, a length of 8 at 37414 gives ux = 8. A length of 0 or 30
        // leaves ux at 20. The shorter length is used only when byte 37081 is 10.
        if (_as[37081] == 10 && Comp5.Load32bitU(_as, 37414, 2) != 0 && Comp5.Load32bitU(_as, 37414, 2) <= Comp5.Load32bitU(_as, 40212, 4))
        #line 583 "GARDELIO.cbl"
        {
          #line 584 "GARDELIO.cbl"
          this.ux = Comp5.Load32bitU(_as, 37414, 2);
        }
        #line 585 "GARDELIO.cbl"
        // Requests 1 to 3 are passed straight through as uy.
        if (_as[37080] <= 3)
        #line 586 "GARDELIO.cbl"
        {
          #line 587 "GARDELIO.cbl"
          this.uy = _as[37080];
          #line 588 "GARDELIO.cbl"
          _MF_PERFORM_802794_292(ref _MF_LCDATA);
        }
        #line 590 "GARDELIO.cbl"
        else
        #line 591 "GARDELIO.cbl"
        {
          #line 592 "GARDELIO.cbl"
          // Request 5 counts as mode 2 only when byte 40262 is 1. Otherwise it falls to mode 3
          // with request 4 and any value above 5.
          if (_as[37080] == 5 && _as[40262] == 1)
          #line 593 "GARDELIO.cbl"
          {
            #line 594 "GARDELIO.cbl"
            this.uy = 2;
            #line 595 "GARDELIO.cbl"
            _MF_PERFORM_802794_292(ref _MF_LCDATA);
            #line 596 "GARDELIO.cbl"
            if (_as[35296] <= 2)
            #line 597 "GARDELIO.cbl"
            {
              #line 598 "GARDELIO.cbl"
              _MF_PERFORM_802794_293(ref _MF_LCDATA);
            }
          }
          #line 601 "GARDELIO.cbl"
          else
          #line 602 "GARDELIO.cbl"
          {
            #line 603 "GARDELIO.cbl"
            this.uy = 3;
            #line 606 "GARDELIO.cbl"
            _MF_PERFORM_802794_292(ref _MF_LCDATA);
            #line 607 "GARDELIO.cbl"
            if (_as[35296] <= 2)
            #line 608 "GARDELIO.cbl"
            {
              #line 609 "GARDELIO.cbl"
              // Under mode 3, request 4 always gets the second step. Other requests get it only
              // when the first step left a status byte of 1 or 2, so a status of 0 skips it.
              if (_as[37080] == 4 || _as[35296] != 0)
              #line 610 "GARDELIO.cbl"
              {
                #line 611 "GARDELIO.cbl"
                _MF_PERFORM_802794_293(ref _MF_LCDATA);
              }
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Calls _MF_PERFORM_802794_348 and then leaves the status unchanged if its byte is above 48.
    /// Otherwise it reports 2 when the 32-bit values at 65120 and 64920 are equal, or searches from
    /// 64920 through _MF_PERFORM_802794_372. Any status byte up to 48, including 0 and 48, takes
    /// the comparison path.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_286(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 523 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 524 "GARDELIO.cbl"
      _MF_PERFORM_802794_348(ref _MF_LCDATA);
      #line 525 "GARDELIO.cbl"
      if (_as[35296] > 48)
      #line 526 "GARDELIO.cbl"
      {
      }
      #line 527 "GARDELIO.cbl"
      else
      #line 528 "GARDELIO.cbl"
      {
        #line 529 "GARDELIO.cbl"
        if (Comp5.Load32bitU(_as, 65120, 4) == Comp5.Load32bitU(_as, 64920, 4))
        #line 530 "GARDELIO.cbl"
        {
          #line 531 "GARDELIO.cbl"
          _as[35296] = 2;
        }
        #line 533 "GARDELIO.cbl"
        else
        #line 534 "GARDELIO.cbl"
        {
          #line 535 "GARDELIO.cbl"
          // _MF_PERFORM_802794_372 reads its start position from 40292, the same field
          // _MF_PERFORM_802794_577 saves into.
          Buffer.BlockCopy(_as, 64920, _as, 40292, 4);
          #line 536 "GARDELIO.cbl"
          _MF_PERFORM_802794_372(ref _MF_LCDATA);
          #line 537 "GARDELIO.cbl"
          if (_as[35296] == 0)
          #line 538 "GARDELIO.cbl"
          {
            #line 539 "GARDELIO.cbl"
            _MF_PERFORM_802794_304(ref _MF_LCDATA);
            #line 540 "GARDELIO.cbl"
            _MF_PERFORM_802794_305(ref _MF_LCDATA);
          }
        }
      }
    }
    
    /// <summary>
    /// Dispatches on the request at 37080: 6 goes to _MF_PERFORM_802794_286, 7 to
    /// _MF_PERFORM_802794_287, and 8 prepares a generic key first. Every other value goes to
    /// _MF_PERFORM_802794_289. When the status byte ends at 2 or less, the outcome is completed by
    /// _MF_PERFORM_802794_290.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_285(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 554 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 555 "GARDELIO.cbl"
      // The request is copied into a local before any call, so branch 8 still counts as 8 after it
      // rewrites 37080 to 3.
      byte _by = _as[37080];
      #line 556 "GARDELIO.cbl"
      if (_by == 6)
      #line 557 "GARDELIO.cbl"
      {
        #line 558 "GARDELIO.cbl"
        _MF_PERFORM_802794_286(ref _MF_LCDATA);
        #line 560 "GARDELIO.cbl"
        if (_as[35296] == 2)
        #line 561 "GARDELIO.cbl"
        {
          #line 562 "GARDELIO.cbl"
          // A status byte of 2 from _MF_PERFORM_802794_286 is turned into code 9 and the two-byte
          // literal at 1087. That literal is then tested in the closing check at 520.
          _as[64549] = 9;
          #line 563 "GARDELIO.cbl"
          Alphanumeric.CopyBlock(_as, 35296, _MF_LITBLOCK, 1087, 2);
        }
      }
      #line 565 "GARDELIO.cbl"
      else
      #line 566 "GARDELIO.cbl"
      {
        #line 567 "GARDELIO.cbl"
        if (_by == 7)
        #line 568 "GARDELIO.cbl"
        {
          #line 569 "GARDELIO.cbl"
          _MF_PERFORM_802794_287(ref _MF_LCDATA);
          #line 570 "GARDELIO.cbl"
          if (_as[35296] == 1)
          #line 571 "GARDELIO.cbl"
          {
            #line 572 "GARDELIO.cbl"
            _MF_PERFORM_802794_288(ref _MF_LCDATA);
          }
        }
        #line 574 "GARDELIO.cbl"
        else
        #line 575 "GARDELIO.cbl"
        {
          #line 576 "GARDELIO.cbl"
          if (_by == 8)
          #line 577 "GARDELIO.cbl"
          {
            #line 580 "GARDELIO.cbl"
            // sc is the caller's key length, read as a 32-bit value at 37388. The move below
            // copies it into the 4096-byte area at 30264.
            this.sc = Comp5.Load32bitU(_as, 37388, 4);
            #line 592 "GARDELIO.cbl"
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.apj, _MF_LCDATA.apk, _as, 30264, (int) (this.sc), 4096);
            #line 593 "GARDELIO.cbl"
            // A key area starting with byte 42 takes the same path as request 6 instead of a key
            // search.
            if (_as[40520] == 42)
            #line 594 "GARDELIO.cbl"
            {
              #line 595 "GARDELIO.cbl"
              _MF_PERFORM_802794_286(ref _MF_LCDATA);
              #line 596 "GARDELIO.cbl"
              if (_as[35296] == 2)
              #line 597 "GARDELIO.cbl"
              {
                #line 598 "GARDELIO.cbl"
                _as[64549] = 9;
                #line 599 "GARDELIO.cbl"
                Alphanumeric.CopyBlock(_as, 35296, _MF_LITBLOCK, 1087, 2);
              }
            }
            #line 601 "GARDELIO.cbl"
            else
            #line 602 "GARDELIO.cbl"
            {
              #line 603 "GARDELIO.cbl"
              // Copies the key into the 4092-byte area at 40520. The scan below then works only on
              // its first sc bytes.
              Alphanumeric.MoveAlphaToAlpha(_as, 30264, _as, 40520, (int) (this.sc), 4092);
              #line 606 "GARDELIO.cbl"
              // Both counters are reset because the scan adds to them with +=.
              this.wh = 0;
              #line 607 "GARDELIO.cbl"
              this.wi = 0;
              #line 608 "GARDELIO.cbl"
              {
                byte[] InspectReplacing0 = _as;
                int InspectReplacing1 = 40520;
                int InspectReplacing2 = (int) (this.sc);
                int InspectReplacing3 = InspectReplacing1;
                byte[] InspectReplacing4 = InspectReplacing0;
                int InspectReplacing5 = 0;
                // Finds the index of the first byte among the first sc bytes that equals the byte
                // at 30256. If there is none, the index is sc.
                while (InspectReplacing2 > InspectReplacing5 && _as[30256] != InspectReplacing4[InspectReplacing3 + InspectReplacing5]) { ++InspectReplacing5; }
                int InspectReplacing6 = 0;
                int InspectReplacing7 = 0;
                int InspectReplacing8 = 0;
                // wh counts every byte equal to the byte at 30256, and wi counts the bytes before
                // the first such byte. Example: sc = 6 with bytes X X M X M X, where M matches,
                // gives wi = 2 and wh = 2.
                while (InspectReplacing2 > InspectReplacing8)
                {
                  if (InspectReplacing2 > InspectReplacing8 && _as[30256] == InspectReplacing4[InspectReplacing3 + InspectReplacing8]) { ++InspectReplacing6; ++InspectReplacing8; }
                  else { if (InspectReplacing5 > InspectReplacing8) { ++InspectReplacing7; } ++InspectReplacing8; continue; }
                }
                this.wh += (uint) InspectReplacing6;
                this.wi += (uint) InspectReplacing7;
              }
              #line 609 "GARDELIO.cbl"
              // The exception is thrown only when wi exceeds 4092, which can happen only if sc is
              // larger than that area.
              if (4092 - ((int) (this.wi + 1) - 1) < 0)
              {
                throw new COBOLRefModOverflowException();
              }
              // Zero-fills the area from index wi to its end, so only the bytes before the first
              // match survive. Example: wi = 2 clears 40522 through 40520 + 4091.
              Alphanumeric.InitBlock(_as, 40520 + ((int) (this.wi + 1) - 1), (byte) 0, (4092 - ((int) (this.wi + 1) - 1)));
              #line 610 "GARDELIO.cbl"
              // The kept length goes to 37414, and request 3 is written to 37080. Through these,
              // _MF_PERFORM_802794_289 can use wi as the shorter comparison length, provided byte
              // 37081 is 10.
              Comp5.Store16bit((short) (this.wi), _as, 37414);
              #line 611 "GARDELIO.cbl"
              _as[37080] = 3;
              #line 612 "GARDELIO.cbl"
              _MF_PERFORM_802794_289(ref _MF_LCDATA);
            }
          }
          #line 613 "GARDELIO.cbl"
          else
          #line 614 "GARDELIO.cbl"
          {
            #line 615 "GARDELIO.cbl"
            _MF_PERFORM_802794_289(ref _MF_LCDATA);
          }
        }
      }
      #line 616 "GARDELIO.cbl"
      // Runs for every branch, including the failure handling above. This is why 64554 receives
      // the current 37080, which is 3 after branch 8 rather than 8.
      if (_as[35296] <= 2)
      #line 617 "GARDELIO.cbl"
      {
        #line 618 "GARDELIO.cbl"
        _MF_PERFORM_802794_290(ref _MF_LCDATA);
        #line 619 "GARDELIO.cbl"
        _as[64554] = _as[37080];
      }
    }
    
    /// <summary>
    /// Moves the position at 35320 forward one record at a time while the flag at 35298 is nonzero
    /// and the status byte stays 48. Each new position is re-checked with _MF_PERFORM_802794_359,
    /// which decides whether the flag stays set.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_894(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 976 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 977 "GARDELIO.cbl"
      while (true)
      #line 978 "GARDELIO.cbl"
      {
        #line 977 "GARDELIO.cbl"
        {
          #line 977 "GARDELIO.cbl"
          if (_as[35298] == 0 || _as[35296] != 48)
          #line 978 "GARDELIO.cbl"
          {
            #line 978 "GARDELIO.cbl"
            break;
          }
          #line 979 "GARDELIO.cbl"
          // Once the position has reached the 64-bit limit at 64680, _MF_PERFORM_802794_182 is
          // called first. The loop stops if the flag is still set after that call.
          if (Comp5.Load64bitU(_as, 35320, 8) >= Comp5.Load64bitU(_as, 64680, 8))
          #line 980 "GARDELIO.cbl"
          {
            #line 981 "GARDELIO.cbl"
            _MF_PERFORM_802794_182(ref _MF_LCDATA);
            #line 982 "GARDELIO.cbl"
            if (_as[35298] != 0)
            #line 983 "GARDELIO.cbl"
            {
              #line 983 "GARDELIO.cbl"
              break;
            }
          }
          #line 1040 "GARDELIO.cbl"
          if (_as[64983] == 0)
          #line 1041 "GARDELIO.cbl"
          {
            #line 1042 "GARDELIO.cbl"
            // Fixed-length step. Example: 35320 = 200 with a length of 100 at 64800 moves to 300.
            Comp5.Store64bit((long) Comp5.Load64bitU(_as, 35320, 8) + (long) Comp5.Load32bitU(_as, 64800, 4), _as, 35320);
          }
          #line 1046 "GARDELIO.cbl"
          else
          #line 1047 "GARDELIO.cbl"
          {
            #line 1048 "GARDELIO.cbl"
            // When byte 64983 is nonzero, the next position comes from _MF_PERFORM_802794_368
            // instead of a fixed step.
            _MF_PERFORM_802794_368(ref _MF_LCDATA);
          }
          #line 1050 "GARDELIO.cbl"
          if (_as[35296] == 48)
          #line 1051 "GARDELIO.cbl"
          {
            #line 1052 "GARDELIO.cbl"
            _MF_PERFORM_802794_359(ref _MF_LCDATA);
          }
        }
      }
    }
    
    /// <summary>
    /// Runs _MF_PERFORM_802794_182 and, only when that leaves the flag at 35298 at 0, checks the
    /// current record with _MF_PERFORM_802794_893.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_723(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 1156 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 1157 "GARDELIO.cbl"
      _MF_PERFORM_802794_182(ref _MF_LCDATA);
      #line 1159 "GARDELIO.cbl"
      if (_as[35298] == 0)
      #line 1160 "GARDELIO.cbl"
      {
        #line 1161 "GARDELIO.cbl"
        _MF_PERFORM_802794_893(ref _MF_LCDATA);
      }
    }
    
    /// <summary>
    /// Sets the flag at 35298 for the record at 35320. With fixed steps (64983 = 0), it reads only
    /// the record's last byte and compares it with byte 64963. Otherwise it asks
    /// _MF_PERFORM_802794_542 and tests byte 37082.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_893(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 959 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 960 "GARDELIO.cbl"
      if (_as[64983] == 0)
      #line 961 "GARDELIO.cbl"
      {
        #line 962 "GARDELIO.cbl"
        // The position is saved in 35360 and restored at 623, so the one-byte read leaves 35320
        // unchanged. Example: 35320 = 200 and length 50 read one byte at 249, then 35320 returns
        // to 200.
        Buffer.BlockCopy(_as, 35320, _as, 35360, 8);
        #line 963 "GARDELIO.cbl"
        Comp5.Store64bit((long) Comp5.Load64bitU(_as, 35320, 8) + (long) Comp5.Load32bitU(_as, 64800, 4), _as, 35320);
        #line 964 "GARDELIO.cbl"
        Comp5.Store64bit((long) Comp5.Load64bitU(_as, 35320, 8) - 1, _as, 35320);
        #line 965 "GARDELIO.cbl"
        Comp5.Store32bit(1, _as, 35396);
        #line 966 "GARDELIO.cbl"
        _MF_PERFORM_802794_331(ref _MF_LCDATA);
        #line 967 "GARDELIO.cbl"
        Buffer.BlockCopy(_as, 35360, _as, 35320, 8);
        #line 968 "GARDELIO.cbl"
        // A status equal to literal 1087 after this one-byte read is replaced by literal 2905, and
        // byte 37447 is set to 7.
        if (Alphanumeric.CompareAlphaToAlpha(_as, 35296, _MF_LITBLOCK, 1087, 2) == 0)
        #line 969 "GARDELIO.cbl"
        {
          #line 970 "GARDELIO.cbl"
          Alphanumeric.CopyBlock(_as, 35296, _MF_LITBLOCK, 2905, 2);
          #line 971 "GARDELIO.cbl"
          _as[37447] = 7;
        }
        #line 972 "GARDELIO.cbl"
        // The byte just read is the first byte of the record buffer, at art[aru], because only one
        // byte was requested through 35396.
        if (_MF_LCDATA.art[_MF_LCDATA.aru] == _as[64963])
        #line 973 "GARDELIO.cbl"
        {
          #line 974 "GARDELIO.cbl"
          _as[35298] = 1;
        }
        #line 975 "GARDELIO.cbl"
        else
        #line 976 "GARDELIO.cbl"
        {
          #line 977 "GARDELIO.cbl"
          _as[35298] = 0;
        }
      }
      #line 1056 "GARDELIO.cbl"
      else
      #line 1057 "GARDELIO.cbl"
      {
        #line 1058 "GARDELIO.cbl"
        _MF_PERFORM_802794_542(ref _MF_LCDATA);
        #line 1059 "GARDELIO.cbl"
        // 37082 values of 64 and above clear the flag; values below 64 set it.
        if (_as[37082] >= 64)
        #line 1060 "GARDELIO.cbl"
        {
          #line 1061 "GARDELIO.cbl"
          _as[35298] = 0;
        }
        #line 1062 "GARDELIO.cbl"
        else
        #line 1063 "GARDELIO.cbl"
        {
          #line 1064 "GARDELIO.cbl"
          _as[35298] = 1;
        }
      }
    }
    
    /// <summary>
    /// Re-evaluates the flag at 35298 for the current position after _MF_PERFORM_802794_182. Byte
    /// 35299 records which test ran: 1 means the whole record of length 64800 was read, and 0 means
    /// the check in _MF_PERFORM_802794_893 was used.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_359(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 986 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 1118 "GARDELIO.cbl"
      _MF_PERFORM_802794_182(ref _MF_LCDATA);
      #line 1120 "GARDELIO.cbl"
      if (_as[35298] == 0)
      #line 1121 "GARDELIO.cbl"
      {
        #line 1122 "GARDELIO.cbl"
        if (_as[64983] == 0 && _as[64981] == 0)
        #line 1123 "GARDELIO.cbl"
        {
          #line 1124 "GARDELIO.cbl"
          // The read length at 35396 is the full record length here, whereas
          // _MF_PERFORM_802794_893 asks for 1 byte.
          Buffer.BlockCopy(_as, 64800, _as, 35396, 4);
          #line 1126 "GARDELIO.cbl"
          _MF_PERFORM_802794_331(ref _MF_LCDATA);
          #line 1128 "GARDELIO.cbl"
          // The index aru + length - 1 is the record's last byte, the same byte 893 tests.
          // Example: length 50 reads index aru + 49. The flag is set only if the status also
          // equals literal 324. A record sequential file (64969 = 1) has no mark after its
          // records, so none of them is passed over.
          if (_as[64969] != 1 && _MF_LCDATA.art[_MF_LCDATA.aru + ((int) (Comp5.Load32bitU(_as, 64800, 4)) - 1)] == _as[64963] && Alphanumeric.CompareAlphaToAlpha(_as, 35296, _MF_LITBLOCK, 324, 2) == 0)
          #line 1129 "GARDELIO.cbl"
          {
            #line 1130 "GARDELIO.cbl"
            _as[35298] = 1;
          }
          #line 1131 "GARDELIO.cbl"
          else
          #line 1132 "GARDELIO.cbl"
          {
            #line 1133 "GARDELIO.cbl"
            _as[35298] = 0;
          }
          #line 1134 "GARDELIO.cbl"
          _as[35299] = 1;
        }
        #line 1135 "GARDELIO.cbl"
        else
        #line 1136 "GARDELIO.cbl"
        {
          #line 1137 "GARDELIO.cbl"
          // Used whenever either 64983 or 64981 is nonzero.
          _MF_PERFORM_802794_893(ref _MF_LCDATA);
          #line 1138 "GARDELIO.cbl"
          _as[35299] = 0;
        }
      }
    }
    
    /// <summary>
    /// Moves the position at 35320 backward one record at a time, re-checking each position with
    /// _MF_PERFORM_802794_359. It stops when the flag clears, when the status byte leaves 48, or
    /// when the position equals the start value at 64772.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_895(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 1081 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 1081 "GARDELIO.cbl"
      while (true)
      #line 1081 "GARDELIO.cbl"
      {
        #line 1081 "GARDELIO.cbl"
        // The start test is exact equality. Example: start 0, length 100 and position 300 give
        // checks at 200, 100 and 0, and the loop then stops at 0 even if the flag is still set.
        if (_as[35298] == 0
          || (long) Comp5.Load64bitU(_as, 35320, 8) == Comp5.Load32bitU(_as, 64772, 4)
          || _as[35296] != 48)
        {
          #line 1081 "GARDELIO.cbl"
          break;
        }
        #line 1084 "GARDELIO.cbl"
        Comp5.Store64bit((long) Comp5.Load64bitU(_as, 35320, 8) - Comp5.Load32bitU(_as, 64800, 4), _as, 35320);
        #line 1085 "GARDELIO.cbl"
        _MF_PERFORM_802794_359(ref _MF_LCDATA);
      }
    }
    
    /// <summary>
    /// Positions a search that has no key. It first validates the request at 37080 against the
    /// 64-bit value at 37304 and caps that value when needed. It then runs the forward or backward
    /// walk for that request, and on success records the position and calls _MF_PERFORM_802794_277.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_284(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 626 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 627 "GARDELIO.cbl"
      // Starts from literal 324, so the first byte is 48 unless a step below replaces the status.
      Alphanumeric.CopyBlock(_as, 35296, _MF_LITBLOCK, 324, 2);
      #line 629 "GARDELIO.cbl"
      if (_as[37080] < 6)
      #line 630 "GARDELIO.cbl"
      {
        #line 631 "GARDELIO.cbl"
        // A zero at 37304 is accepted only for requests 2 and 3: the position is reset to the
        // start at 64772 and the request becomes 3. Requests 0, 1, 4 and 5 fail with code 12.
        if (Comp5.Load64bitU(_as, 37304, 8) == 0)
        #line 632 "GARDELIO.cbl"
        {
          #line 634 "GARDELIO.cbl"
          if (_as[37080] == 2 || _as[37080] == 3)
          #line 635 "GARDELIO.cbl"
          {
            #line 637 "GARDELIO.cbl"
            Comp5.Store64bit((long) (Comp5.Load32bitU(_as, 64772, 4)), _as, 35320);
            #line 639 "GARDELIO.cbl"
            _as[37080] = 3;
          }
          #line 641 "GARDELIO.cbl"
          else
          #line 642 "GARDELIO.cbl"
          {
            #line 644 "GARDELIO.cbl"
            _as[64549] = 12;
            #line 645 "GARDELIO.cbl"
            Alphanumeric.CopyBlock(_as, 35296, _MF_LITBLOCK, 1196, 2);
          }
        }
        #line 647 "GARDELIO.cbl"
        else
        #line 648 "GARDELIO.cbl"
        {
          #line 649 "GARDELIO.cbl"
          if (_as[37080] == 4 || _as[37080] == 5)
          #line 650 "GARDELIO.cbl"
          {
            #line 652 "GARDELIO.cbl"
            // With byte 64969 = 3, the number of records that fit between 64772 and 64680 is
            // computed and used as an upper bound for 37304.
            if (_as[64969] == 3)
            #line 653 "GARDELIO.cbl"
            {
              #line 654 "GARDELIO.cbl"
              Buffer.BlockCopy(_as, 64680, _as, 35312, 8);
              #line 655 "GARDELIO.cbl"
              Comp5.Store64bit((long) Comp5.Load64bitU(_as, 35312, 8) - Comp5.Load32bitU(_as, 64772, 4), _as, 35312);
              #line 657 "GARDELIO.cbl"
              ulong _L = Comp5.Load64bitU(_as, 35312, 8);
              #line 657 "GARDELIO.cbl"
              long _R = Comp5.Load32bitU(_as, 64800, 4);
              #line 657 "GARDELIO.cbl"
              // A zero length skips the division, so 35312 keeps the plain difference.
              if (_R == 0)
              #line 655 "GARDELIO.cbl"
              {
              }
              #line 655 "GARDELIO.cbl"
              else
              #line 655 "GARDELIO.cbl"
              {
                #line 655 "GARDELIO.cbl"
                Comp5.Store64bit((long) (_L / (ulong) _R), _as, 35312);
              }
              #line 660 "GARDELIO.cbl"
              // Example: 64680 = 1000, 64772 = 0 and length 100 give 10. A value of 15 at 37304 is
              // lowered to 10, or to 11 for request 4. A value of 8 is left as it is.
              if (Comp5.Load64bitU(_as, 35312, 8) < Comp5.Load64bitU(_as, 37304, 8))
              #line 661 "GARDELIO.cbl"
              {
                #line 662 "GARDELIO.cbl"
                Buffer.BlockCopy(_as, 35312, _as, 37304, 8);
                #line 663 "GARDELIO.cbl"
                if (_as[37080] == 4)
                #line 664 "GARDELIO.cbl"
                {
                  #line 665 "GARDELIO.cbl"
                  Comp5.Store64bit((long) Comp5.Load64bitU(_as, 37304, 8) + 1, _as, 37304);
                }
              }
            }
          }
          #line 669 "GARDELIO.cbl"
          _MF_PERFORM_802794_551(ref _MF_LCDATA);
        }
      }
      #line 673 "GARDELIO.cbl"
      if (_as[35296] == 48)
      #line 674 "GARDELIO.cbl"
      {
        #line 676 "GARDELIO.cbl"
        // The flag starts set, meaning nothing found yet. The walks below clear it when a record
        // qualifies. Requests above 7 match no case, so the flag stays set.
        _as[35298] = 1;
        #line 677 "GARDELIO.cbl"
        switch (_as[37080])
        #line 678 "GARDELIO.cbl"
        {
          #line 679 "GARDELIO.cbl"
          case 0 :
          #line 680 "GARDELIO.cbl"
          case 1 :
            #line 681 "GARDELIO.cbl"
            _MF_PERFORM_802794_723(ref _MF_LCDATA);
            #line 682 "GARDELIO.cbl"
            break;
          #line 684 "GARDELIO.cbl"
          case 2 :
            #line 686 "GARDELIO.cbl"
            if (_as[64983] == 2)
            #line 687 "GARDELIO.cbl"
            {
              #line 688 "GARDELIO.cbl"
              // After _MF_PERFORM_802794_542 the flag is forced back to 1, so request 2 always
              // enters the forward walk.
              _MF_PERFORM_802794_542(ref _MF_LCDATA);
              #line 689 "GARDELIO.cbl"
              _as[35298] = 1;
            }
            #line 691 "GARDELIO.cbl"
            _MF_PERFORM_802794_894(ref _MF_LCDATA);
            #line 692 "GARDELIO.cbl"
            break;
          #line 694 "GARDELIO.cbl"
          case 3 :
            #line 695 "GARDELIO.cbl"
            _MF_PERFORM_802794_723(ref _MF_LCDATA);
            #line 696 "GARDELIO.cbl"
            _MF_PERFORM_802794_894(ref _MF_LCDATA);
            #line 697 "GARDELIO.cbl"
            break;
          #line 699 "GARDELIO.cbl"
          case 4 :
            #line 700 "GARDELIO.cbl"
            _MF_PERFORM_802794_895(ref _MF_LCDATA);
            #line 701 "GARDELIO.cbl"
            break;
          #line 703 "GARDELIO.cbl"
          case 5 :
            #line 704 "GARDELIO.cbl"
            _MF_PERFORM_802794_723(ref _MF_LCDATA);
            #line 705 "GARDELIO.cbl"
            _MF_PERFORM_802794_895(ref _MF_LCDATA);
            #line 706 "GARDELIO.cbl"
            break;
          #line 708 "GARDELIO.cbl"
          case 6 :
            #line 709 "GARDELIO.cbl"
            // Request 6 always starts from the beginning at 64772.
            Comp5.Store64bit((long) Comp5.Load32bitU(_as, 64772, 4), _as, 35320);
            #line 710 "GARDELIO.cbl"
            _MF_PERFORM_802794_723(ref _MF_LCDATA);
            #line 711 "GARDELIO.cbl"
            _MF_PERFORM_802794_894(ref _MF_LCDATA);
            #line 712 "GARDELIO.cbl"
            break;
          #line 714 "GARDELIO.cbl"
          case 7 :
            #line 715 "GARDELIO.cbl"
            _MF_PERFORM_802794_722(ref _MF_LCDATA);
            #line 717 "GARDELIO.cbl"
            // Request 7 starts from the limit at 64680 and walks backward.
            Buffer.BlockCopy(_as, 64680, _as, 35320, 8);
            #line 718 "GARDELIO.cbl"
            _MF_PERFORM_802794_895(ref _MF_LCDATA);
            #line 719 "GARDELIO.cbl"
            break;
        }
      }
      #line 723 "GARDELIO.cbl"
      if (_as[35296] == 48)
      #line 724 "GARDELIO.cbl"
      {
        #line 725 "GARDELIO.cbl"
        // A flag that is still set means no record qualified: code 12 and literal 1196 for
        // requests below 6, or literal 1087 for 6 and 7.
        if (_as[35298] != 0)
        #line 726 "GARDELIO.cbl"
        {
          #line 727 "GARDELIO.cbl"
          _as[64549] = 12;
          #line 728 "GARDELIO.cbl"
          if (_as[37080] < 6)
          #line 729 "GARDELIO.cbl"
          {
            #line 730 "GARDELIO.cbl"
            Alphanumeric.CopyBlock(_as, 35296, _MF_LITBLOCK, 1196, 2);
          }
          #line 731 "GARDELIO.cbl"
          else
          #line 732 "GARDELIO.cbl"
          {
            #line 733 "GARDELIO.cbl"
            Alphanumeric.CopyBlock(_as, 35296, _MF_LITBLOCK, 1087, 2);
          }
        }
        #line 734 "GARDELIO.cbl"
        else
        #line 735 "GARDELIO.cbl"
        {
          #line 736 "GARDELIO.cbl"
          _as[64549] = 1;
          #line 737 "GARDELIO.cbl"
          _as[64554] = _as[37080];
          #line 739 "GARDELIO.cbl"
          // On success, the position is copied to 64424, and the block below copies it back before
          // _MF_PERFORM_802794_277, so 64424 keeps the found position.
          Buffer.BlockCopy(_as, 35320, _as, 64424, 8);
        }
      }
      #line 741 "GARDELIO.cbl"
      if (_as[35296] == 48)
      #line 742 "GARDELIO.cbl"
      {
        #line 746 "GARDELIO.cbl"
        Buffer.BlockCopy(_as, 64424, _as, 35320, 8);
        #line 747 "GARDELIO.cbl"
        _MF_PERFORM_802794_277(ref _MF_LCDATA);
      }
    }
    
    /// <summary>
    /// Chooses between the keyless path and the key path. A keyless search that ends with status
    /// byte 48 also stores uu in 64512.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_273(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 620 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 621 "GARDELIO.cbl"
      if (this.uu == 4294967295L)
      #line 622 "GARDELIO.cbl"
      {
        #line 623 "GARDELIO.cbl"
        _MF_PERFORM_802794_284(ref _MF_LCDATA);
        #line 624 "GARDELIO.cbl"
        if (_as[35296] == 48)
        #line 625 "GARDELIO.cbl"
        {
          #line 626 "GARDELIO.cbl"
          // uu is stored as read here. It still holds 4294967295 unless _MF_PERFORM_802794_284 or
          // one of its callees changes it.
          Comp5.Store32bit((int) (this.uu), _as, 64512);
        }
      }
      #line 628 "GARDELIO.cbl"
      else
      #line 629 "GARDELIO.cbl"
      {
        #line 630 "GARDELIO.cbl"
        _MF_PERFORM_802794_285(ref _MF_LCDATA);
      }
    }
    
    /// <summary>
    /// Copies the key, 40216 bytes long, from 44612 into the caller's area at offset 496 from apw,
    /// and then calls _MF_PERFORM_802794_585.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_157(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 401 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 402 "GARDELIO.cbl"
      Buffer.BlockCopy(_as, 44612, _MF_LCDATA.apv, _MF_LCDATA.apw + 496, (int) (Comp5.Load32bitU(_as, 40216, 4)));
      #line 403 "GARDELIO.cbl"
      _MF_PERFORM_802794_585(ref _MF_LCDATA);
    }
    
    /// <summary>
    /// Turns the status byte left by a search into the caller's result. Above 2 is an error that
    /// clears 64512 and sets 64549 to 128 and 64550 to 255. A status of 0 is a match. A status of 1
    /// also counts as a match when uy is 2 or 3. Anything else is a miss, reported as code 12 or
    /// 13.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_290(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 941 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 942 "GARDELIO.cbl"
      if (_as[35296] > 2)
      #line 943 "GARDELIO.cbl"
      {
        #line 944 "GARDELIO.cbl"
        Alphanumeric.CopyBlock(_as, 64512, _MF_LITBLOCK, 0, 4);
        #line 945 "GARDELIO.cbl"
        _as[64549] = 128;
        #line 946 "GARDELIO.cbl"
        _as[64550] = 255;
      }
      #line 947 "GARDELIO.cbl"
      else
      #line 948 "GARDELIO.cbl"
      {
        #line 949 "GARDELIO.cbl"
        // && binds before ||, so this reads: status 0, or status 1 together with uy being neither
        // 0 nor 1. Status 2 always takes the miss branch.
        if (_as[35296] == 0 || _as[35296] == 1 && 0 != this.uy && 1 != this.uy)
        #line 950 "GARDELIO.cbl"
        {
          #line 951 "GARDELIO.cbl"
          Alphanumeric.CopyBlock(_as, 35296, _MF_LITBLOCK, 324, 2);
          #line 952 "GARDELIO.cbl"
          // Byte 37081 values 3 and 4 report code 6 on a match; every other value reports 1.
          if (_as[37081] == 3 || _as[37081] == 4)
          #line 953 "GARDELIO.cbl"
          {
            #line 954 "GARDELIO.cbl"
            _as[64549] = 6;
          }
          #line 955 "GARDELIO.cbl"
          else
          #line 956 "GARDELIO.cbl"
          {
            #line 957 "GARDELIO.cbl"
            _as[64549] = 1;
          }
          #line 958 "GARDELIO.cbl"
          // The 64-bit value vr is stored at 40304 before _MF_PERFORM_802794_298 and
          // _MF_PERFORM_802794_157 run, both on the match path only.
          Comp5.Store64bit((long) (this.vr), _as, 40304);
          #line 959 "GARDELIO.cbl"
          _MF_PERFORM_802794_298(ref _MF_LCDATA);
          #line 960 "GARDELIO.cbl"
          _MF_PERFORM_802794_157(ref _MF_LCDATA);
        }
        #line 962 "GARDELIO.cbl"
        else
        #line 963 "GARDELIO.cbl"
        {
          #line 964 "GARDELIO.cbl"
          Alphanumeric.CopyBlock(_as, 35296, _MF_LITBLOCK, 1196, 2);
          #line 965 "GARDELIO.cbl"
          // Only modes 0 and 1 run the extra steps of the miss path, _MF_PERFORM_802794_298 and
          // _MF_PERFORM_802794_445. Modes 2 and 3 just report code 13.
          if (0 == this.uy || 1 == this.uy)
          #line 966 "GARDELIO.cbl"
          {
            #line 967 "GARDELIO.cbl"
            _as[64549] = 12;
            #line 968 "GARDELIO.cbl"
            _MF_PERFORM_802794_298(ref _MF_LCDATA);
            #line 969 "GARDELIO.cbl"
            _MF_PERFORM_802794_445(ref _MF_LCDATA);
          }
          #line 971 "GARDELIO.cbl"
          else
          #line 972 "GARDELIO.cbl"
          {
            #line 973 "GARDELIO.cbl"
            _as[64549] = 13;
          }
        }
      }
    }
    
    /// <summary>
    /// Widens the single byte at 64538 into the 32-bit field at 35484, then calls
    /// _MF_PERFORM_802794_280 with it.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_279(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 432 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 433 "GARDELIO.cbl"
      Comp5.Store32bit((int) (_as[64538]), _as, 35484);
      #line 434 "GARDELIO.cbl"
      _MF_PERFORM_802794_280(ref _MF_LCDATA);
    }
    
    /// <summary>
    /// Loads 35484 from the first 4 literal bytes and then calls _MF_PERFORM_802794_280, the same
    /// routine that _MF_PERFORM_802794_279 feeds with a byte value.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_228(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 331 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 344 "GARDELIO.cbl"
      Alphanumeric.CopyBlock(_as, 35484, _MF_LITBLOCK, 0, 4);
      #line 345 "GARDELIO.cbl"
      _MF_PERFORM_802794_280(ref _MF_LCDATA);
    }
    
    /// <summary>
    /// Compares each 6-byte entry of the table at apn/apo with the fields that
    /// _MF_PERFORM_802794_239 leaves at 40400, 40404 and 40409. It sets literal 324 only when all
    /// 40244 entries match. A mismatch ends the loop with the status unchanged, so it keeps literal
    /// 2895 when called from _MF_PERFORM_802794_282.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_669(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 1266 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 1268 "GARDELIO.cbl"
      Buffer.BlockCopy(_as, 40208, _as, 35476, 4);
      #line 1270 "GARDELIO.cbl"
      // Entries start after a 4-byte header, which is why the byte offset starts at 4 while the
      // entry count at 35496 starts at 1.
      Comp5.Store32bit(4, _as, 35492);
      #line 1272 "GARDELIO.cbl"
      Comp5.Store32bit(1, _as, 35496);
      #line 1274 "GARDELIO.cbl"
      while (true)
      #line 1275 "GARDELIO.cbl"
      {
        #line 1275 "GARDELIO.cbl"
        // Example: with 40244 = 2, entries at offsets 4 and 10 are checked, and the count of 3
        // ends the loop. With 40244 = 0, literal 324 is set at once.
        if (Comp5.Load32bitU(_as, 35496, 4) > Comp5.Load32bitU(_as, 40244, 4))
        #line 1276 "GARDELIO.cbl"
        {
          #line 1277 "GARDELIO.cbl"
          Alphanumeric.CopyBlock(_as, 35296, _MF_LITBLOCK, 324, 2);
          #line 1279 "GARDELIO.cbl"
          break;
        }
        #line 1287 "GARDELIO.cbl"
        Buffer.BlockCopy(_MF_LCDATA.apn, _MF_LCDATA.apo + (int) (Comp5.Load32bitU(_as, 35492, 4)), _as, 40504, 6);
        #line 1289 "GARDELIO.cbl"
        // The offset is advanced before _MF_PERFORM_802794_239 runs, so a break leaves it pointing
        // past the entry that failed.
        Comp5.Store32bit((int) (Comp5.Load32bitU(_as, 35492, 4) + 6), _as, 35492);
        #line 1296 "GARDELIO.cbl"
        _MF_PERFORM_802794_239(ref _MF_LCDATA);
        #line 1297 "GARDELIO.cbl"
        // The first two fields are 2-byte values compared with 32-bit fields; the third is
        // compared with the single byte at 40409.
        if (Comp5.Load32bitU(_as, 40504, 2) != Comp5.Load32bitU(_as, 40404, 4)
        || Comp5.Load32bitU(_as, 40506, 2) != Comp5.Load32bitU(_as, 40400, 4)
        || Comp5.Load32bitU(_as, 40508, 2) != _as[40409])
        #line 1301 "GARDELIO.cbl"
        {
          #line 1301 "GARDELIO.cbl"
          break;
        }
        #line 1302 "GARDELIO.cbl"
        Comp5.Store32bit((int) (Comp5.Load32bitU(_as, 35496, 4) + 1), _as, 35496);
      }
      #line 1375 "GARDELIO.cbl"
    }
    
    /// <summary>
    /// Resolves the 64-bit reference at 37352 into apn/apo, which _MF_PERFORM_802794_669 reads. It
    /// then checks the 2-byte entry count at offset 2. A count of zero marks uu with 4294967295 and
    /// sets literal 324. Otherwise it loops over candidates, starting with _MF_PERFORM_802794_228
    /// and moving on with _MF_PERFORM_802794_231.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_282(ref _MF_LCTYPE_3 _MF_LCDATA)
    {
      #line 1407 "GARDELIO.cbl"
      byte[] _as = _MF_WSBLOCK;
      #line 1426 "GARDELIO.cbl"
      QuabeVex.COBOL.Program.Reference _ref0 = QuabeVex.COBOL.Program.Reference.GetReference((long) Comp5.Load64bitU(_as, 37352, 8), 0, this);
      #line 1426 "GARDELIO.cbl"
      _MF_LCDATA.apn = _ref0.Bytes;
      #line 1426 "GARDELIO.cbl"
      _MF_LCDATA.apo = _ref0.Index;
      #line 1452 "GARDELIO.cbl"
      // A zero count is what later sends _MF_PERFORM_802794_273 down the keyless path.
      if (Comp5.Load32bitU(_MF_LCDATA.apn, _MF_LCDATA.apo + 2, 2) == 0)
      #line 1453 "GARDELIO.cbl"
      {
        #line 1454 "GARDELIO.cbl"
        this.uu = 4294967295;
        #line 1456 "GARDELIO.cbl"
        Alphanumeric.CopyBlock(_as, 35296, _MF_LITBLOCK, 324, 2);
      }
      #line 1459 "GARDELIO.cbl"
      else
      #line 1460 "GARDELIO.cbl"
      {
        #line 1463 "GARDELIO.cbl"
        // Literal 2895 stays the status until _MF_PERFORM_802794_669 finds a full match and sets
        // literal 324.
        Alphanumeric.CopyBlock(_as, 35296, _MF_LITBLOCK, 2895, 2);
        #line 1472 "GARDELIO.cbl"
        _MF_PERFORM_802794_228(ref _MF_LCDATA);
        #line 1474 "GARDELIO.cbl"
        while (true)
        #line 1475 "GARDELIO.cbl"
        {
          #line 1475 "GARDELIO.cbl"
          // The loop ends only when uu reaches the 32-bit value at 64900 or the status byte
          // becomes 48, so it relies on the methods it calls to change one of them.
          if (this.uu >= Comp5.Load32bitU(_as, 64900, 4))
          #line 1476 "GARDELIO.cbl"
          {
            #line 1476 "GARDELIO.cbl"
            break;
          }
          #line 1477 "GARDELIO.cbl"
          // The table is compared only when its entry count equals the count at 40244. Any other
          // count goes straight to the next candidate.
          if (Comp5.Load32bitU(_MF_LCDATA.apn, _MF_LCDATA.apo + 2, 2) == Comp5.Load32bitU(_as, 40244, 4))
          #line 1478 "GARDELIO.cbl"
          {
            #line 1479 "GARDELIO.cbl"
            _MF_PERFORM_802794_669(ref _MF_LCDATA);
          }
          #line 1481 "GARDELIO.cbl"
          if (_as[35296] == 48)
          #line 1482 "GARDELIO.cbl"
          {
            #line 1484 "GARDELIO.cbl"
            break;
          }
          #line 1487 "GARDELIO.cbl"
          _MF_PERFORM_802794_231(ref _MF_LCDATA);
        }
        #line 1537 "GARDELIO.cbl"
      }
    }
  }
}
