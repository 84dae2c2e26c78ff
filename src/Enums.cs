namespace Sandwichanker
{
    /// <summary>
    /// What a mouse action on the drawing panel does, set by the toolbar and the tabs.
    /// </summary>
    public enum actions
    {
        idle,
        n_kont_poly,
        pkt_versch,
        pkt_neu,
        pkt_del,
        n_cut,
        n_reinforcement,
        fl_verschieben,
        fl_verschieben_vs,
        fl_verschieben_ts,
        festanker_verschieben,
        berechnet
    }
}

namespace Sandwichanker
{
    /// <summary>
    /// Mouse actions on the drawing after a calculation: add or delete an extra needle.
    /// </summary>
    public enum actionsber
    {
        idle,
        zusatznadel,
        zusatznadeldel
    }

    /// <summary>
    /// State of a mouse button as the mouse handlers report it to Control.
    /// </summary>
    public enum btnStates
    {
        btn_up,
        btn_up_move,
        btn_down,
        btn_down_move
    }

    // The following are int constants, because the fields of Kontur2 they describe are ints and
    // are compared with them in switch statements.

    /// <summary>Anchor system of a position (Kontur2.ankerType).</summary>
    public static class ANKER
    {
        public const int KEIN_ANKER_AUSGEWÄHLT = 0;
        public const int MSA_FLA_BREITE_UNBESTIMMT = 1;
        public const int FLA_BREITE_UNBESTIMMT = 2;
        public const int SPA_SCHMAL = 3;
        public const int MSA_SPA_SCHMAL = 4;
    }

    /// <summary>Sheet thickness of the flat anchors (Kontur2.flaType).</summary>
    public static class FLA_TYP
    {
        public const int BREITE_15_MM = 1;
        public const int BREITE_2_MM = 2;
        public const int BREITE_3_MM = 3;
    }

    /// <summary>Needle type (Kontur2.needleType).</summary>
    public static class NADELTYP
    {
        public const int KEINE_VERBUNDANKER = 1;
        public const int VERBUNDANKER_BÜGEL = 2;
        public const int VERBUNDANKER_NADEL = 3;
    }

    /// <summary>Production position (Kontur2.lagerung).</summary>
    public static class LAGERUNG
    {
        public const int DEFAULT = 0;
        public const int FLACHLAGERUNG_MÖGLICH = 1;
    }

    /// <summary>Transport turned by 90° (Kontur2.transportdreh).</summary>
    public static class TRANSPORTDREH
    {
        public const int DEFAULT = 0;
        public const int DREHSICHERUNG = 1;
    }

    /// <summary>Supplementary check (Kontur2.ergaenzungsnachweis).</summary>
    public static class ERGÄNZUNGSNACHWEIS
    {
        public const int DEFAULT = 0;
        public const int SATZ_3_5_DIN_1045_1 = 1;
    }

    /// <summary>Switch values such as Kontur2.nadeld3.</summary>
    public static class MODUS
    {
        public const int OFF = 0;
    }
}
