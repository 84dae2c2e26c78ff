namespace Sandwichanker
{
    /// <summary>
    /// Row indices into the text table str for the texts that are reached by name. Row 0 is the
    /// header row of the table, so the names start at row 1.
    /// </summary>
    public enum textField
    {
        frmAboutstrGallaren1 = 1,
        frmAboutstrGallaren2,
        frmAboutstrGallaren3,
        frmAboutstrGallaren4,
        frmAboutstrGallaren5,
        frmAboutstrGallaren6,
        frmAboutstrGallaren7,
        frmAboutstrGallaren8,
        frmAboutstrGallaren9,
        frmAboutstrGallaren10,
        frmAboutstrGallaren11,
        frmAboutstrGallaren12,
        frmAboutstrGallaren13,
        frmAboutstrGallaren14,
        frmAboutstrBelbelix1,
        frmAboutstrBelbelix2,
        frmAboutstrBelbelix3,
        frmAboutstrBelbelix4,
        frmAboutstrBelbelix5,
        frmAboutstrBelbelix6,
        frmAboutstrBelbelix7,
        frmAboutstrBelbelix8,
        frmAboutstrBelbelix9,
        frmAboutstrZenbevan1,
        frmAboutstrZenbevan2,
        frmAboutstrZenbevan3,
        frmAboutstrZenbevan4,
        frmAboutstrZenbevan5,
        frmAboutstrZenbevan6,
        frmAboutstrZenbevan7,
        frmAboutstrZenbevan8,
        frmAboutbtnOK,
        frmAboutThis,
        frmSettingschkTransportdreh,
        frmSettingschkSchalungshaftung,
        frmSettingslblVorsDicke,
        frmSettingslblDaemmDicke,
        frmSettingslblTragDicke,
        frmSettingsbtnOK,
        frmSettingsbtnAbbruch,
        frmSettingslblOrthogonalMass,
        frmSettingschkbxOrthogonalFangen,
        frmSettingschkBxErgaenzung,
        frmSettingschkBxNadelD3,
        frmSettingsThis,
        checkboxTIPPchkErgaenzung
    }
}
