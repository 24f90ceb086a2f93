/*
 * Fills a lookup table in which each key is an ordered pair of RmrProtocol_V10 data types and each
 * value is an integer. A key whose two elements are equal gives the number for that type on its
 * own. A key with different elements gives the number for the first type when it is paired with
 * the second. The same first type can therefore carry different numbers under different second
 * types. All state lives in the shared _ObjectToBlockNumberMapping field, which
 * InitObjectToBlockNumberMapping empties and then refills, so lookups only see these entries after
 * that method has run.
 */
using System;
using System.Xml.Schema;
using ICSharpCode.SharpZipLib.Zip;


namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        #region Common
        /// <summary>
        /// Rebuilds the whole table in one pass with a fixed list of entries; nothing here reads
        /// input, so every call produces the same contents. Keys are Tuple instances, which compare
        /// by their elements, so a lookup works with a freshly built Tuple holding the same two
        /// values in the same order. Order matters: (dtCVAL, dtCLNT) is a key, but (dtCLNT, dtCVAL)
        /// is not.
        /// </summary>
        internal void InitObjectToBlockNumberMapping()
        {
            // Emptying first makes a repeat call replace the table rather than add to it, so the
            // contents after any call are exactly the entries below and nothing earlier survives.
            _ObjectToBlockNumberMapping.Clear();
            // dtCLNT paired with itself maps to 1. The four entries that follow give the numbers
            // for dtCVAL, dtATTR, dtSATTR and dtASPECT when the second element is dtCLNT.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCLNT, RmrProtocol_V10.Constants.EDataType.dtCLNT), 1);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCVAL, RmrProtocol_V10.Constants.EDataType.dtCLNT), 3);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtATTR, RmrProtocol_V10.Constants.EDataType.dtCLNT), 4);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSATTR, RmrProtocol_V10.Constants.EDataType.dtCLNT), 6);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtASPECT, RmrProtocol_V10.Constants.EDataType.dtCLNT), 12);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtPRJ, RmrProtocol_V10.Constants.EDataType.dtPRJ), 1);
            // Under dtPRJ, dtATTR, dtSATTR and dtCVAL get 4, 6 and 3, matching their numbers under
            // dtCLNT, although they are added in a different order.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtATTR, RmrProtocol_V10.Constants.EDataType.dtPRJ), 4);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSATTR, RmrProtocol_V10.Constants.EDataType.dtPRJ), 6);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCVAL, RmrProtocol_V10.Constants.EDataType.dtPRJ), 3);
            // dtBldSys on its own maps to 2, and dtASPECT under dtBldSys also maps to 2. dtASPECT
            // gets 12 under dtCLNT, dtCPST and dtEUSTT, so its number depends on the second
            // element.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtBldSys, RmrProtocol_V10.Constants.EDataType.dtBldSys), 2);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtASPECT, RmrProtocol_V10.Constants.EDataType.dtBldSys), 2);
            // dtRLST on its own maps to 3, and dtCVAL under dtRLST maps to 5, unlike the 3 it gets
            // under dtCLNT and dtPRJ.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtRLST, RmrProtocol_V10.Constants.EDataType.dtRLST), 3);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCVAL, RmrProtocol_V10.Constants.EDataType.dtRLST), 5);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSTRU, RmrProtocol_V10.Constants.EDataType.dtSTRU), 2);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCTRLP, RmrProtocol_V10.Constants.EDataType.dtCTRLP), 4);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtFnP, RmrProtocol_V10.Constants.EDataType.dtFnP), 5);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtMODEP, RmrProtocol_V10.Constants.EDataType.dtMODEP), 6);
            // dtLOOP on its own maps to 7. It is followed by five pairs with dtLOOP as the second
            // element: dtSEQ 6, dtCDPS 6, dtCTRL 7, dtSEQPP 8 and dtLOOPP 9.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtLOOP, RmrProtocol_V10.Constants.EDataType.dtLOOP), 7);
            // dtSEQ and dtCDPS both get 6 under dtLOOP. The table is not one-to-one even within
            // one second type, so a value cannot be turned back into a single key.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSEQ, RmrProtocol_V10.Constants.EDataType.dtLOOP), 6);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCDPS, RmrProtocol_V10.Constants.EDataType.dtLOOP), 6);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCTRL, RmrProtocol_V10.Constants.EDataType.dtLOOP), 7);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSEQPP, RmrProtocol_V10.Constants.EDataType.dtLOOP), 8);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtLOOPP, RmrProtocol_V10.Constants.EDataType.dtLOOP), 9);
            // dtSEQP on its own maps to 8. The next five entries repeat the dtLOOP group with the
            // same numbers (6, 6, 7, 8, 9), so those first types resolve identically under either
            // second type.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSEQP, RmrProtocol_V10.Constants.EDataType.dtSEQP), 8);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSEQ, RmrProtocol_V10.Constants.EDataType.dtSEQP), 6);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCDPS, RmrProtocol_V10.Constants.EDataType.dtSEQP), 6);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCTRL, RmrProtocol_V10.Constants.EDataType.dtSEQP), 7);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSEQPP, RmrProtocol_V10.Constants.EDataType.dtSEQP), 8);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtLOOPP, RmrProtocol_V10.Constants.EDataType.dtSEQP), 9);
            // dtCPNT on its own maps to 9. Under dtCPNT, dtSEQPP gets 2 and dtLOOPP gets 3,
            // whereas under dtLOOP and dtSEQP they get 8 and 9.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCPNT, RmrProtocol_V10.Constants.EDataType.dtCPNT), 9);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSEQPP, RmrProtocol_V10.Constants.EDataType.dtCPNT), 2);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtLOOPP, RmrProtocol_V10.Constants.EDataType.dtCPNT), 3);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtEQUIP, RmrProtocol_V10.Constants.EDataType.dtCPNT), 37);
            // dtSPC is added only as a self pair, with 10.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSPC, RmrProtocol_V10.Constants.EDataType.dtSPC), 10);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSKEY, RmrProtocol_V10.Constants.EDataType.dtSKEY), 13);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCVAL, RmrProtocol_V10.Constants.EDataType.dtSKEY), 2);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtAUX, RmrProtocol_V10.Constants.EDataType.dtSKEY), 7);
            // This entry sits among the dtSKEY pairs but belongs to none of them: both elements
            // are dtMVAR, so it is dtMVAR's own number, 7. A pair of dtMVAR with dtSKEY is never
            // added.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtMVAR, RmrProtocol_V10.Constants.EDataType.dtMVAR), 7);
            // dtSATTR gets 14 here, compared with 6 under dtCLNT, dtPRJ and dtCPST, 4 under
            // dtSCHEDL, 15 under dtCPSP and dtCOMSTT, and 16 under dtCOMELT.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSATTR, RmrProtocol_V10.Constants.EDataType.dtSKEY), 14);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCSPS, RmrProtocol_V10.Constants.EDataType.dtCSPS), 14);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtLDEVP, RmrProtocol_V10.Constants.EDataType.dtLDEVP), 15);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtATFL, RmrProtocol_V10.Constants.EDataType.dtATFL), 16);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSTAT, RmrProtocol_V10.Constants.EDataType.dtSTAT), 20);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSYSTYPS, RmrProtocol_V10.Constants.EDataType.dtSYSTYPS), 21);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSYST, RmrProtocol_V10.Constants.EDataType.dtSYST), 21);
            // dtCPST on its own maps to 24. Under dtCPST, dtATTR 4, dtSATTR 6 and dtASPECT 12
            // match their numbers under dtCLNT, and dtCPS adds 13.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCPST, RmrProtocol_V10.Constants.EDataType.dtCPST), 24);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtATTR, RmrProtocol_V10.Constants.EDataType.dtCPST), 4);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSATTR, RmrProtocol_V10.Constants.EDataType.dtCPST), 6);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtASPECT, RmrProtocol_V10.Constants.EDataType.dtCPST), 12);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCPS, RmrProtocol_V10.Constants.EDataType.dtCPST), 13);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCPSPS, RmrProtocol_V10.Constants.EDataType.dtCPSPS), 25);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSPOINTS, RmrProtocol_V10.Constants.EDataType.dtSPOINTS), 26);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSPS, RmrProtocol_V10.Constants.EDataType.dtSPS), 27);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSCHEDL, RmrProtocol_V10.Constants.EDataType.dtSCHEDL), 28);
            // Under dtSCHEDL, dtSATTR gets 4, which is the number dtATTR has in the other groups,
            // not the 6 that dtSATTR has under dtCLNT.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSATTR, RmrProtocol_V10.Constants.EDataType.dtSCHEDL), 4);
            // dtCEP is a self pair mapping to 8, a number several other keys also use.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCEP, RmrProtocol_V10.Constants.EDataType.dtCEP), 8);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCONDx, RmrProtocol_V10.Constants.EDataType.dtCONDx), 29);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSCHD, RmrProtocol_V10.Constants.EDataType.dtSCHD), 30);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCOMIN, RmrProtocol_V10.Constants.EDataType.dtCOMIN), 33);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCOMX, RmrProtocol_V10.Constants.EDataType.dtCOMX), 34);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCOUT, RmrProtocol_V10.Constants.EDataType.dtCOUT), 35);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCZONE, RmrProtocol_V10.Constants.EDataType.dtCZONE), 36);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtMASTER, RmrProtocol_V10.Constants.EDataType.dtMASTER), 37);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtEUSTT, RmrProtocol_V10.Constants.EDataType.dtEUSTT), 38);
            // Under dtEUSTT, dtATTR 4 and dtASPECT 12 repeat the numbers those types get under
            // dtCLNT and dtCPST.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtATTR, RmrProtocol_V10.Constants.EDataType.dtEUSTT), 4);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtASPECT, RmrProtocol_V10.Constants.EDataType.dtEUSTT), 12);
            // dtCZP on its own maps to 39. Under dtCZP, dtSEQPP gets 2 and dtCCSPS gets 3, the
            // same numbers dtSEQPP and dtLOOPP get under dtCPNT.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCZP, RmrProtocol_V10.Constants.EDataType.dtCZP), 39);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSEQPP, RmrProtocol_V10.Constants.EDataType.dtCZP), 2);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCCSPS, RmrProtocol_V10.Constants.EDataType.dtCZP), 3);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCZPX, RmrProtocol_V10.Constants.EDataType.dtCZPX), 40);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSEQ, RmrProtocol_V10.Constants.EDataType.dtCZPX), 6);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCDPS, RmrProtocol_V10.Constants.EDataType.dtCZPX), 6);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCTRL, RmrProtocol_V10.Constants.EDataType.dtCZPX), 7);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCCPS, RmrProtocol_V10.Constants.EDataType.dtCCPS), 41);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSEQ, RmrProtocol_V10.Constants.EDataType.dtCCPS), 6);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCDPS, RmrProtocol_V10.Constants.EDataType.dtCCPS), 6);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCTRL, RmrProtocol_V10.Constants.EDataType.dtCCPS), 7);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtEPS, RmrProtocol_V10.Constants.EDataType.dtEPS), 42);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtFPP, RmrProtocol_V10.Constants.EDataType.dtFPP), 43);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtFUP, RmrProtocol_V10.Constants.EDataType.dtFUP), 44);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCPSP, RmrProtocol_V10.Constants.EDataType.dtCPSP), 45);
            // Under dtCPSP, dtCVAL 2, dtAUX 7 and dtSATTR 15 follow the dtSKEY pattern, except
            // that dtSATTR is 15 instead of 14. dtMVAR appears here as a first type with 7,
            // matching its self number.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCVAL, RmrProtocol_V10.Constants.EDataType.dtCPSP), 2);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtAUX, RmrProtocol_V10.Constants.EDataType.dtCPSP), 7);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtMVAR, RmrProtocol_V10.Constants.EDataType.dtCPSP), 7);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSATTR, RmrProtocol_V10.Constants.EDataType.dtCPSP), 15);
            // dtSOTSTT is only a self pair, with 47.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSOTSTT, RmrProtocol_V10.Constants.EDataType.dtSOTSTT), 47);
            // dtCOMSTT on its own maps to 50. Under it, dtCVAL 2, dtAUX 7 and dtSATTR 15 match the
            // dtCPSP pairs, and dtCOMSTTT shares 7 with dtAUX.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCOMSTT, RmrProtocol_V10.Constants.EDataType.dtCOMSTT), 50);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCVAL, RmrProtocol_V10.Constants.EDataType.dtCOMSTT), 2);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtAUX, RmrProtocol_V10.Constants.EDataType.dtCOMSTT), 7);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCOMSTTT, RmrProtocol_V10.Constants.EDataType.dtCOMSTT), 7);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSATTR, RmrProtocol_V10.Constants.EDataType.dtCOMSTT), 15);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtEUELT, RmrProtocol_V10.Constants.EDataType.dtEUELT), 51);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCOMELT, RmrProtocol_V10.Constants.EDataType.dtCOMELT), 48);
            // Under dtCOMELT, each first type that also appears under dtCOMSTT is one higher:
            // dtCVAL 2 becomes 3, dtAUX 7 becomes 8, and dtSATTR 15 becomes 16.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtCVAL, RmrProtocol_V10.Constants.EDataType.dtCOMELT), 3);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtAUX, RmrProtocol_V10.Constants.EDataType.dtCOMELT), 8);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtExLE, RmrProtocol_V10.Constants.EDataType.dtCOMELT), 8);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtSATTR, RmrProtocol_V10.Constants.EDataType.dtCOMELT), 16);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtATTR, RmrProtocol_V10.Constants.EDataType.dtCOMELT), 4);
            // The last four entries are self pairs: dtEUSTTT 49, dtExLELT 52, dtEULT 68 and dtExLT
            // 69. Any pair of types not added in this method has no entry in the table.
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtEUSTTT, RmrProtocol_V10.Constants.EDataType.dtEUSTTT), 49);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtExLELT, RmrProtocol_V10.Constants.EDataType.dtExLELT), 52);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtEULT, RmrProtocol_V10.Constants.EDataType.dtEULT), 68);
            _ObjectToBlockNumberMapping.Add(new Tuple<RmrProtocol_V10.Constants.EDataType, RmrProtocol_V10.Constants.EDataType>(RmrProtocol_V10.Constants.EDataType.dtExLT, RmrProtocol_V10.Constants.EDataType.dtExLT), 69);
        }
        #endregion
    }
}
