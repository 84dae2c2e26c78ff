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
