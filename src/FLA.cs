using System.Drawing;
namespace Sandwichanker
{
    public class FLA
    {
        public double x, y, F_VEd, F_HZEd, F_HDEd, F_HEd, F_VRd, F_HRd, e, e_max, blechstaerke, setztiefe, length, preis, gewicht;
        public int number, error, nadel, ankerbreite, rod_count, rod_count_zul, rod_length_zul;
        public bool rotated, changed;
        public Point coords;
        public string art_nr, bewehrung;
        public string[] result;
        public FLA(string[][] str, int spr) { }
        public FLA(string[][] str, int spr, double x, double y, double F_VEd, double F_HZEd, double F_HDEd, int atype) { }
        public FLA(string[][] str, int spr, AP sAP, FLA sFLA) { }
        public FLA(string[][] str, int spr, double[] anker, double fp_X, double fp_Y, int btyp, int dicke, int daemmIndex, double daemmung, double sandwichdicke, bool changed, int number) { }
        public void CalcNewE(double fp_X, double fp_Y) { }
        public void ChangeLength(double newLength) { }
    }
    public class MSA
    {
        public double x, y, F_VEd, F_HZEd, F_HDEd, F_VRd, F_HRd, e, e_max, durchmesser, length, preis, gewicht;
        public int number, error;
        public Point coords;
        public string art_nr, bewehrung;
        public string[] result;
        public MSA(string[][] str, int spr, double[] anker, int dicke, int daemIndex, double daemmung, double sandwichdicke, int number) { }
        public void ChangeLength(double newLength) { }
    }
}
