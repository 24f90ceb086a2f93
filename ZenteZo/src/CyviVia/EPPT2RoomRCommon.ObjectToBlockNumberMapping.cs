/*
 * Fills a lookup table, the _ObjectToBlockNumberMapping field of the partial EPPT2RoomRCommon
 * class, that maps a pair of EDataType values to a UInt16 number. InitObjectToBlockNumberMapping
 * empties the table and then adds one entry per pair, so until it has run the table holds none of
 * these entries, and a second call leaves the same contents. Entries are grouped by the second
 * item of the pair. A pair whose two items are equal gives the number for that type itself. A pair
 * with a different first item gives the number for that first type when it is paired with the
 * second. Because a Tuple compares by its items, a newly built tuple with the same two values
 * matches a stored key under the default comparer.
 */
using System;
using System.Collections.Generic;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace CyviVia
{
  public partial class EPPT2RoomRCommon
  {

    /// <summary>
    /// Builds the whole table in one pass and never reads it back. The same first type can get a
    /// different number depending on its partner. For example, (siData, siNodeListInitialization)
    /// is given 14, while (siData, siNone) is given 6.
    /// </summary>
    internal void InitObjectToBlockNumberMapping()
    {
      // Emptying the table first means a repeated call does not try to add keys that are already
      // present, which a Dictionary's Add would reject. Each call therefore ends with the same set
      // of entries.
      _ObjectToBlockNumberMapping.Clear();

      /*siNone */
      Tuple<EDataType, EDataType> tuple = new Tuple<EDataType, EDataType>(EDataType.siNone, EDataType.siNone);
      // The siNone group: the self pair (siNone, siNone) gets 1, and the entries after it give
      // siObject, siReference, siData and siParam their numbers when paired with siNone. The tuple
      // variable is reused, but each Add keeps the tuple just created, so reassigning the variable
      // later leaves earlier keys unchanged.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)1);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siObject, EDataType.siNone);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)3);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siReference, EDataType.siNone);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)4);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siData, EDataType.siNone);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)6);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParam, EDataType.siNone);
      // siParam under siNone is 12. The same three members, siReference 4, siData 6 and siParam
      // 12, recur under siNodeListScope, and siReference 4 with siParam 12 recurs under
      // siNodeVarTypInFormLog.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)12);


      /*siObjectList */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siObjectList, EDataType.siObjectList);
      // The siNone and siObjectList self pairs both map to 1. Numbers are not unique across keys,
      // so a number alone cannot be traced back to a single pair.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)1);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siReference, EDataType.siObjectList);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)4);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siData, EDataType.siObjectList);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)6);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siObject, EDataType.siObjectList);
      // siObject paired with siObjectList gets 3, the same as with siNone. It gets 5 with
      // siReferenceList and 2 with siNodeListInitialization.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)3);


      /*siDataList */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siDataList, EDataType.siDataList);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)2);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParam, EDataType.siDataList);
      // In the siDataList group, the self pair and siParam both map to 2.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)2);


      /*siReferenceList */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siReferenceList, EDataType.siReferenceList);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)3);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siObject, EDataType.siReferenceList);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)5);


      /*siCallUnit */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siCallUnit, EDataType.siCallUnit);
      // A group with only a self pair, such as siCallUnit here, gives a number just for that type,
      // with no member types listed under it.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)2);


      /*siFEBlt */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siFEblt, EDataType.siFEblt);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)4);


      /*siParFormalExplicit */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siParFormalExplicit, EDataType.siParFormalExplicit);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)5);


      /*siFormPar */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siFormPar, EDataType.siFormPar);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)6);


      /*siFuncIdent */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siFuncIdent, EDataType.siFuncIdent);
      // siFuncIdent's self pair is 7. The five member entries that follow (siVarExpInit 6,
      // siParFormal 6, siProgNode 7, siParIdent 8, siUnknown 9) recur with the same numbers under
      // siReturnOut. The first three also recur under siNodeVarTypNuExpFormInit and
      // siNodeVarTypNuExpFormOApp.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)7);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siVarExpInit, EDataType.siFuncIdent);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)6);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParFormal, EDataType.siFuncIdent);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)6);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siProgNode, EDataType.siFuncIdent);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)7);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParIdent, EDataType.siFuncIdent);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)8);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siUnknown, EDataType.siFuncIdent);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)9);


      /*siReturnOut  */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siReturnOut, EDataType.siReturnOut);
      // siReturnOut's self pair is 8, one above siFuncIdent's 7, while its member numbers match
      // those under siFuncIdent.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)8);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siVarExpInit, EDataType.siReturnOut);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)6);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParFormal, EDataType.siReturnOut);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)6);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siProgNode, EDataType.siReturnOut);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)7);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParIdent, EDataType.siReturnOut);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)8);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siUnknown, EDataType.siReturnOut);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)9);


      /*siVarIdent */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siVarIdent, EDataType.siVarIdent);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)9);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParIdent, EDataType.siVarIdent);
      // Under siVarIdent, members get different numbers than under siFuncIdent: siParIdent is 2
      // rather than 8, and siUnknown is 3 rather than 9.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)2);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siUnknown, EDataType.siVarIdent);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)3);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siOrdinalExps, EDataType.siVarIdent);
      // (siOrdinalExps, siVarIdent) maps to 37, the same number as the siNodeVarTypInFormFunc self
      // pair further down.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)37);


      /*siNodeListFormOutParams */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeListFormOutParams, EDataType.siNodeListFormOutParams);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)10);


      /*siNodeListInitialization */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeListInitialization, EDataType.siNodeListInitialization);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)13);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siObject, EDataType.siNodeListInitialization);
      // siObject under siNodeListInitialization is 2, lower than the 3 it gets under siNone and
      // siObjectList.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)2);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siReturnDef, EDataType.siNodeListInitialization);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)7);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeListFormInParams, EDataType.siNodeListFormInParams);
      // This entry's key is the self pair of siNodeListFormInParams rather than a member of
      // siNodeListInitialization. It is found by (siNodeListFormInParams, siNodeListFormInParams)
      // wherever it sits in the method.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)7);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siData, EDataType.siNodeListInitialization);
      // siData under siNodeListInitialization gets 14. Elsewhere it gets 6 under siNone,
      // siObjectList and siNodeListScope, and 4 under siNodeVarTypFormOApp.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)14);


      /*siNodeListOrdinal */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeListOrdinal, EDataType.siNodeListOrdinal);
      // The node-list self pairs run 14, 15, 16, 20, 21, 21, 24; these are values only, so a gap
      // between them has no effect on lookups.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)14);


      /*siNodeListOutParams */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeListOutParams, EDataType.siNodeListOutParams);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)15);


      /*siNodeListPar */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeListPar, EDataType.siNodeListPar);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)16);


      /*siNodeListRefVarIdent */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeListRefVarIdent, EDataType.siNodeListRefVarIdent);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)20);


      /*siNodeListReturnVar */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeListReturnVar, EDataType.siNodeListReturnVar);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)21);


      /*siNodeListArea */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeListArea, EDataType.siNodeListArea);
      // siNodeListArea's self pair shares 21 with siNodeListReturnVar just above, so the two types
      // cannot be told apart by number alone.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)21);


      /*siNodeListScope */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeListScope, EDataType.siNodeListScope);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)24);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siReference, EDataType.siNodeListScope);
      // siNodeListScope's members reuse the numbers from the siNone group, so looking up any of
      // these three types gives the same result under either second type.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)4);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siData, EDataType.siNodeListScope);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)6);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParam, EDataType.siNodeListScope);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)12);


      /*siNodeVarTypFormArray */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypFormArray, EDataType.siNodeVarTypFormArray);
      // The siNodeVarTyp self pairs mostly climb by one from 25 to 41, with 31 and 32 absent.
      // siNodeVarTypFormExp, at 8, is the exception in that run.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)25);


      /*siNodeVarTypFormFunc */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypFormFunc, EDataType.siNodeVarTypFormFunc);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)26);


      /*siNodeVarTypFormLog */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypFormLog, EDataType.siNodeVarTypFormLog);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)27);


      /*siNodeVarTypFormOApp */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypFormOApp, EDataType.siNodeVarTypFormOApp);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)28);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siData, EDataType.siNodeVarTypFormOApp);
      // siData paired with siNodeVarTypFormOApp is 4; this is the only pair in the table where
      // siData gets 4.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)4);


      /*siNodeVarTypFormExp */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypFormExp, EDataType.siNodeVarTypFormExp);
      // siNodeVarTypFormExp's self pair is 8, far below the 28 before it and the 29 after it, and
      // equal to siReturnOut's self pair.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)8);


      /*siNodeVarTypFormPrj */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypFormPrj, EDataType.siNodeVarTypFormPrj);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)29);


      /*siNodeVarTypFormRec */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypFormRec, EDataType.siNodeVarTypFormRec);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)30);


      /*siNodeVarTypFormType */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypFormType, EDataType.siNodeVarTypFormType);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)33);


      /*siNodeVarTypFormUniv */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypFormUniv, EDataType.siNodeVarTypFormUniv);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)34);


      /*siNodeVarTypFormUnivNu */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypFormUnivNu, EDataType.siNodeVarTypFormUnivNu);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)35);


      /*siNodeVarTypInFormArray */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypInFormArray, EDataType.siNodeVarTypInFormArray);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)36);


      /*siNodeVarTypInFormFunc */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypInFormFunc, EDataType.siNodeVarTypInFormFunc);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)37);


      /*siNodeVarTypInFormLog */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypInFormLog, EDataType.siNodeVarTypInFormLog);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)38);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siReference, EDataType.siNodeVarTypInFormLog);
      // Under siNodeVarTypInFormLog, siReference and siParam keep their usual 4 and 12, but no
      // siData entry is added. A lookup of (siData, siNodeVarTypInFormLog) therefore finds
      // nothing.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)4);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParam, EDataType.siNodeVarTypInFormLog);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)12);


      /*siNodeVarTypInFormPrj */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypInFormPrj, EDataType.siNodeVarTypInFormPrj);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)39);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParIdent, EDataType.siNodeVarTypInFormPrj);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)2);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParIdend, EDataType.siNodeVarTypInFormPrj);
      // Under siNodeVarTypInFormPrj, siParIdent is 2 and siParIdend is 3, the same numbers that
      // siParIdent and siUnknown get under siVarIdent.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)3);


      /*siNodeVarTypNuExpFormInit */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypNuExpFormInit, EDataType.siNodeVarTypNuExpFormInit);
      // The last two groups, siNodeVarTypNuExpFormInit (40) and siNodeVarTypNuExpFormOApp (41),
      // list the same three members with the same numbers.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)40);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siVarExpInit, EDataType.siNodeVarTypNuExpFormInit);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)6);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParFormal, EDataType.siNodeVarTypNuExpFormInit);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)6);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siProgNode, EDataType.siNodeVarTypNuExpFormInit);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)7);


      /*siNodeVarTypNuExpFormOApp */
      tuple = new Tuple<EDataType, EDataType>(EDataType.siNodeVarTypNuExpFormOApp, EDataType.siNodeVarTypNuExpFormOApp);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)41);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siVarExpInit, EDataType.siNodeVarTypNuExpFormOApp);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)6);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siParFormal, EDataType.siNodeVarTypNuExpFormOApp);
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)6);

      tuple = new Tuple<EDataType, EDataType>(EDataType.siProgNode, EDataType.siNodeVarTypNuExpFormOApp);
      // siProgNode under siNodeVarTypNuExpFormOApp is 7, the last entry. After this, the table
      // holds exactly the pairs added since the Clear above.
      _ObjectToBlockNumberMapping.Add(tuple, (UInt16)7);
    }
  }
}
