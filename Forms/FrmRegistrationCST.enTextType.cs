namespace ValraNex.Forms
{
    /// <summary>
    /// The designer code of FrmRegistrationCST names the text types as ValraNex.Forms.enTextType;
    /// these are the values of the one enum, ValraNex.enTextType (KDKText.cs).
    /// </summary>
    static class enTextType
    {
        public const ValraNex.enTextType typText = ValraNex.enTextType.typText;
        public const ValraNex.enTextType typSingedInt = ValraNex.enTextType.typSingedInt;
        public const ValraNex.enTextType typUnsingedInt = ValraNex.enTextType.typUnsingedInt;
        public const ValraNex.enTextType typSingedReal = ValraNex.enTextType.typSingedReal;
        public const ValraNex.enTextType typUnsingedReal = ValraNex.enTextType.typUnsingedReal;
        public const ValraNex.enTextType typDate = ValraNex.enTextType.typDate;
        public const ValraNex.enTextType typIntString = ValraNex.enTextType.typIntString;
    }
}
