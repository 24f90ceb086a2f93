namespace Tests.BeamDocument
{
    /// <summary>
    /// A beam definition text in the layout of BMA360BeamDefinition.txt: reference 11 is a
    /// rectangle pattern with a zone joined to a blocking rectangle, a plain zone and a zone not in
    /// use; 12 is a circle; 13 a diagonal pattern.
    /// </summary>
    public static class BeamDefinitionSample
    {
        public const string Text =
            "BEAM VERSION TABLE - START\r\n" +
            "file,BMA360BeamDefinition\r\n" +
            "pattern,3\r\n" +
            "name,Beam definition\r\n" +
            "type,BMA360\r\n" +
            "BEAM VERSION TABLE - END\r\n" +
            "Number of patterns,3\r\n" +
            "SIZE AND PATTERN TABLE - START\r\n" +
            "Reference,Shape Name,Shape Index,Size Name,Size Reference,Size Index,Beam Count,Ref Height,Coverage X,Coverage Y,Center X,Center Y,Version\r\n" +
            "11,Rectangle,2,Small_8,4,1,2,8,20,30,0,5,1\r\n" +
            "12,Circle,1,Large_8,6,2,1,6,40,40,0,0,1\r\n" +
            "13,Diagonal,4,Small_8,4,1,2,8,20,30,0,5,1\r\n" +
            "SIZE AND PATTERN TABLE - END\r\n" +
            "BEAM CONFIG TABLE - START\r\n" +
            "Reference,Beam #,Z-order,Start angle,Central Angle,Radius,Rect-x1,Rect-y1,Rect-x2,Rect-y2,Num-x,Num-y,Para,Pare,Parb,Use\r\n" +
            "11,1,2,45,90,0,-5,-5,5,3,0,8,0,0,0,1\r\n" +
            "11,2,1,-135,90,0,0,0,0,0,0,-8,0,0,0,1\r\n" +
            "11,3,3,0,45,0,0,0,0,0,0,0,0,0,0,0\r\n" +
            "12,1,1,0,360,15,0,0,0,0,0,0,0,0,0,1\r\n" +
            "13,5,1,45,90,0,0,0,0,0,0,0,0,0,0,1\r\n" +
            "13,6,2,-135,90,0,0,0,0,0,0,0,0,0,0,1\r\n" +
            "BEAM CONFIG TABLE - END\r\n" +
            "Time stamp,2020-01-01\r\n";
    }
}
