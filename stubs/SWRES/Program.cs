// SWRES.Exe STAND-IN. This is NOT the real outside calculation kernel: it is a small replacement
// so that the main form's calculation path (Berechnung -> SWRES.Exe -> oeffnungenProcess_Exited
// -> ToKontur/CalcAnchor) can run and be tested. Its statics are deliberately simple (equal
// shares, tributary areas, fixed load factors) and give no approved design.
//
// Input  %TEMP%\SWRES.a: exactly what Sandwichanker.SaveKontInfo(ref sw, kontIndex, true) writes.
// Output %TEMP%\SWRES.b: exactly what Sandwichanker.oeffnungenProcess_Exited reads, one value per
// line, '.' as decimal separator, ASCII. On unusable input the only line is "Fehler <row>"; the
// form then shows str[506] + str[row] (rows 91-99 of Texte.txt).
// Units as in Kontur2: coordinates and thicknesses in cm, density in kN/m3, weights and forces in
// kN, areas in the output in m2, wind in kN/m2.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SwresStandIn
{
    /// <summary>Rows of the text table that hold this program's error messages.</summary>
    static class Err
    {
        public const int NoOutline = 91, FewPoints = 92, NotClosed = 93, NoArea = 94, NoInput = 95,
            BadInput = 96, NoAnchorPlace = 97, BadMaterial = 98, OpeningsTooLarge = 99;
    }

    class KernelError : Exception
    {
        public readonly int Row;
        public KernelError(int row) { Row = row; }
    }

    /// <summary>A polygon as the form stores it: usually a closed ring whose last point repeats the first.</summary>
    class Poly
    {
        public double[] X, Y;
        public double T;    // reinforcement thickness (cm); unused for outlines and openings

        bool Same(int a, int b) { return Math.Abs(X[a] - X[b]) < 1e-6 && Math.Abs(Y[a] - Y[b]) < 1e-6; }
        public bool Closed { get { return X.Length > 1 && Same(0, X.Length - 1); } }
        public int Corners { get { return Closed ? X.Length - 1 : X.Length; } }

        /// <summary>Shoelace formula; works for open and closed rings and either orientation.</summary>
        public double Area(out double cx, out double cy)
        {
            double a = 0, sx = 0, sy = 0;
            for (int i = 0; i < X.Length; i++)
            {
                int j = (i + 1) % X.Length;
                double c = X[i] * Y[j] - X[j] * Y[i];
                a += c; sx += (X[i] + X[j]) * c; sy += (Y[i] + Y[j]) * c;
            }
            a /= 2;
            cx = a != 0 ? sx / (6 * a) : 0;
            cy = a != 0 ? sy / (6 * a) : 0;
            return Math.Abs(a);
        }
        public double Area() { double cx, cy; return Area(out cx, out cy); }

        public bool Contains(double px, double py)
        {
            bool inside = false;
            for (int i = 0, j = X.Length - 1; i < X.Length; j = i++)
                if ((Y[i] > py) != (Y[j] > py) && px < (X[j] - X[i]) * (py - Y[i]) / (Y[j] - Y[i]) + X[i])
                    inside = !inside;
            return inside;
        }

        public double EdgeDistance(double px, double py)
        {
            double best = double.MaxValue;
            for (int i = 0; i < X.Length; i++)
            {
                int j = (i + 1) % X.Length;
                double dx = X[j] - X[i], dy = Y[j] - Y[i], len2 = dx * dx + dy * dy;
                double t = len2 > 0 ? Math.Max(0, Math.Min(1, ((px - X[i]) * dx + (py - Y[i]) * dy) / len2)) : 0;
                best = Math.Min(best, Dist(px, py, X[i] + t * dx, Y[i] + t * dy));
            }
            return best;
        }

        public static double Dist(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
        }
    }

    class Input
    {
        public double Raster;
        public int AnkerType;                               // 1 MSA+FLA, 2 FLA, 3 SPA, 4 MSA+SPA
        public List<double[]> Res = new List<double[]>();   // emax cm, FVRd, FHZRd, FHDRd, type/sheet, size
        public double[][] Moved = new double[0][];          // per anchor: null or x, y, F_VEd, F_HZEd, F_HDEd
        public int FlaType, NeedleType, Transportdreh, Lagerung, Ergaenzung;
        public double Daemmung, Dichte, Dicke, TDichte, TDicke, Winddruck, Windsog;
        public Poly VS, TS;                                 // null when the writer wrote "0"
        public List<Poly> Reinf = new List<Poly>(), Cuts = new List<Poly>();
    }

    /// <summary>One support anchor or needle: position, tributary area (m2) and design loads (kN).</summary>
    class Point2
    {
        public int Type;
        public double X, Y, E, Area, FV, FHZ, FHD;
        public Point2(int type, double x, double y) { Type = type; X = x; Y = y; }
    }

    class Lines
    {
        readonly string[] l;
        int p;
        public Lines(string[] lines) { l = lines; }
        public bool End { get { return p >= l.Length; } }
        public string S() { if (End) throw new FormatException("end of file"); return l[p++].Trim(); }
        public double D()
        {
            string s = S();
            return s == "" || s == "-" ? 0 : double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
        public int I(int max = 1000000)
        {
            double d = D();
            if (d != Math.Floor(d) || d < 0 || d > max) throw new FormatException("bad count");
            return (int)d;
        }
        public Poly Poly()
        {
            int n = I();
            if (n == 0) return null;
            var p = new Poly { X = new double[n], Y = new double[n] };
            for (int i = 0; i < n; i++) { p.X[i] = D(); p.Y[i] = D(); }
            return p;
        }
    }

    /// <summary>Facing layer geometry used for placing anchors and needles.</summary>
    class Panel
    {
        public Poly Outline;
        public List<Poly> Cuts;
        public double Sx;   // vertical axis through the centroid; pairs are placed symmetric to it

        public bool Inside(double px, double py) { return Outline.Contains(px, py) && !Cuts.Any(c => c.Contains(px, py)); }
        public bool Ok(double px, double py, double edge)
        {
            return Inside(px, py) && Outline.EdgeDistance(px, py) >= edge && Cuts.All(c => c.EdgeDistance(px, py) >= edge);
        }
        /// <summary>Largest half spacing a (multiple of 5 cm, at most aMax) with both sx-a and sx+a usable on line y.</summary>
        public double FindPair(double y, double aMax)
        {
            for (double a = Math.Floor(aMax / 5) * 5; a >= 5; a -= 5)
                if (Ok(Sx - a, y, Program.EdgeAnchor) && Ok(Sx + a, y, Program.EdgeAnchor)) return a;
            return -1;
        }
        /// <summary>Offsets 0, +5, -5, +10, ... cm up to range; the first for which test holds, or NaN.</summary>
        public static double Search(Func<double, bool> test, double range)
        {
            for (double o = 0; o <= range; o += 5)
            {
                if (test(o)) return o;
                if (o > 0 && test(-o)) return -o;
            }
            return double.NaN;
        }
    }

    static class Program
    {
        public const double EdgeAnchor = 15, EdgeNeedle = 10;    // minimum edge distances (cm)
        const double GammaG = 1.35, GammaQ = 1.5, Adhesion = 1.0; // load factors, formwork adhesion kN/m2

        static int Main()
        {
            string temp = Environment.GetEnvironmentVariable("TEMP");
            if (string.IsNullOrEmpty(temp)) temp = Path.GetTempPath();
            string fileIn = Path.Combine(temp, "SWRES.a"), fileOut = Path.Combine(temp, "SWRES.b");
            List<string> output;
            int rc = 0;
            try
            {
                if (!File.Exists(fileIn)) throw new KernelError(Err.NoInput);
                output = Calculate(ParseAny(File.ReadAllLines(fileIn, Encoding.Default)));
            }
            catch (KernelError e) { output = new List<string> { "Fehler " + e.Row }; rc = 1; }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                output = new List<string> { "Fehler " + Err.BadInput }; rc = 1;
            }
            using (var w = new StreamWriter(fileOut, false, Encoding.ASCII))
            {
                w.NewLine = "\r\n";
                foreach (string s in output) w.WriteLine(s);
            }
            return rc;
        }

        /// <summary>
        /// The writer gives no count for the block of hand-moved anchors (one flag line per anchor,
        /// or three zeros), nor a marker for the resistance block; so each layout is tried and the
        /// first one that reads the whole file exactly, with sane flags, is taken.
        /// </summary>
        static Input ParseAny(string[] lines)
        {
            foreach (bool block in new[] { true, false })
                foreach (int flags in new[] { 3, 2, 1, 0 })
                {
                    try { return Parse(new Lines(lines), block, flags); }
                    catch (FormatException) { }
                    catch (OverflowException) { }
                }
            throw new KernelError(Err.BadInput);
        }

        static Input Parse(Lines r, bool block, int flags)
        {
            var inp = new Input();
            r.I(1);                                  // debug check box
            inp.Raster = r.D();
            inp.AnkerType = r.I(4);
            if (block)                               // resistance records, 6 lines each
                for (int n = r.I(), i = 0; i < n; i++)
                    inp.Res.Add(new[] { r.D(), r.D(), r.D(), r.D(), r.D(), r.D() });
            inp.FlaType = r.I();
            inp.NeedleType = r.I();
            var f = new int[flags];
            for (int i = 0; i < flags; i++) f[i] = r.I(1);
            inp.Moved = new double[flags][];
            if (f.Contains(1))
                for (int i = 0; i < flags; i++)
                {
                    var v = new[] { r.D(), r.D(), r.D(), r.D(), r.D() };
                    if (f[i] == 1) inp.Moved[i] = v;
                }
            inp.Transportdreh = r.I(1);
            inp.Lagerung = r.I(1);
            inp.Ergaenzung = r.I(1);
            inp.Daemmung = r.D();
            inp.Dichte = r.D();
            inp.Dicke = r.D();
            inp.VS = r.Poly();
            for (int n = r.I(), i = 0; i < n; i++)
            {
                double t = r.D();
                Poly p = r.Poly();
                if (p != null) { p.T = t; inp.Reinf.Add(p); }
            }
            double tsDichte = r.D();                 // "0" alone means: no load-bearing layer
            if (tsDichte != 0) { inp.TDichte = tsDichte; inp.TDicke = r.D(); inp.TS = r.Poly(); }
            for (int n = r.I(), i = 0; i < n; i++)
            {
                Poly p = r.Poly();
                if (p != null) inp.Cuts.Add(p);
            }
            inp.Winddruck = r.D();
            inp.Windsog = r.D();
            if (!r.End) throw new FormatException("lines left over");
            return inp;
        }

        /// <summary>Weight (kN) and centroid of a layer: outline minus openings plus reinforcements.</summary>
        static double Layer(Poly outline, double t, double rho, List<Poly> cuts, List<Poly> reinf,
                            out double sx, out double sy, out double netArea)
        {
            double w = 0, mx = 0, my = 0, cx, cy;
            netArea = outline.Area(out cx, out cy);
            double part = netArea * t * rho / 1e6;   // cm2 * cm = 1e-6 m3, times kN/m3
            w += part; mx += part * cx; my += part * cy;
            foreach (Poly c in cuts)
            {
                double a = c.Area(out cx, out cy);
                netArea -= a;
                part = a * t * rho / 1e6;
                w -= part; mx -= part * cx; my -= part * cy;
            }
            foreach (Poly p in reinf)
            {
                part = p.Area(out cx, out cy) * p.T * rho / 1e6;
                w += part; mx += part * cx; my += part * cy;
            }
            sx = w > 0 ? mx / w : 0;
            sy = w > 0 ? my / w : 0;
            return w;
        }

        static bool Within(Poly outer, Poly inner)
        {
            double cx, cy;
            inner.Area(out cx, out cy);
            return outer.Contains(cx, cy);
        }

        /// <summary>Largest vertical resistance of the written records whose allowed distance covers e.</summary>
        static double Capacity(List<double[]> recs, double e)
        {
            var fit = recs.Where(r => r[0] == 0 || r[0] >= e).ToList();
            return recs.Count == 0 ? double.MaxValue : fit.Count == 0 ? 0 : fit.Max(r => r[1]);
        }

        static List<string> Calculate(Input inp)
        {
            Poly vs = inp.VS;
            if (vs == null) throw new KernelError(Err.NoOutline);
            if (vs.Corners < 3) throw new KernelError(Err.FewPoints);
            if (!vs.Closed) throw new KernelError(Err.NotClosed);
            if (vs.Area() < 1e-6) throw new KernelError(Err.NoArea);
            if (inp.Dicke <= 0 || inp.Dichte <= 0) throw new KernelError(Err.BadMaterial);

            // Masses. Openings are written once (from the load-bearing layer) and count for every
            // layer that contains their centroid.
            var vsCuts = inp.Cuts.Where(c => Within(vs, c)).ToList();
            double vx, vy, aVs;
            double G = Layer(vs, inp.Dicke, inp.Dichte, vsCuts, inp.Reinf, out vx, out vy, out aVs);
            if (aVs <= 0 || G <= 0) throw new KernelError(Err.OpeningsTooLarge);
            Poly ts = inp.TS;
            var tsCuts = new List<Poly>();
            double tx = 0, ty = 0, aTs = 0, Gt = 0;
            if (ts != null && ts.Corners >= 3 && ts.Area() > 0 && inp.TDicke > 0)
            {
                tsCuts = inp.Cuts.Where(c => Within(ts, c)).ToList();
                Gt = Layer(ts, inp.TDicke, inp.TDichte, tsCuts, new List<Poly>(), out tx, out ty, out aTs);
                if (Gt <= 0) { Gt = 0; tx = ty = 0; }
                aTs = Math.Max(0, aTs);
            }
            double gx = (G * vx + Gt * tx) / (G + Gt), gy = (G * vy + Gt * ty) / (G + Gt);

            // Support anchors.
            var remarks = new List<string> { "Ersatz-Rechenkern (Stand-in), keine gepruefte Bemessung" };
            var panel = new Panel { Outline = vs, Cuts = vsCuts, Sx = vx };
            double xmin = vs.X.Min(), xmax = vs.X.Max(), ymin = vs.Y.Min(), ymax = vs.Y.Max();
            double W = xmax - xmin, H = ymax - ymin;
            int system = inp.AnkerType == 0 ? 2 : inp.AnkerType;
            bool withMsa = system == 1 || system == 4;
            int kind = inp.Transportdreh == 1 ? 3 : 1;          // 3 = rotated anchor (SPA-Pfette / rotated FLA)
            var sup = inp.Res.Where(r => !(r[0] == 0 && r[4] == 0)).ToList();   // FLA or SPA records
            var msaRes = inp.Res.Where(r => r[0] == 0 && r[4] == 0).ToList();
            double eLimit = sup.Count > 0 ? sup.Max(r => r[0]) : 400;
            double fpx = vx, fpy = vy;
            var anchors = new List<Point2>();
            if (withMsa)                                        // the sleeve anchor is the fixed point
            {
                double off = Panel.Search(d => panel.Ok(vx, vy + d, EdgeAnchor), H);
                if (double.IsNaN(off)) throw new KernelError(Err.NoAnchorPlace);
                fpy = vy + off;
                anchors.Add(new Point2(2, fpx, fpy));
            }
            double aTarget = Math.Max(10, Math.Min(0.9 * eLimit, 0.3 * W));
            double a1 = -1;
            double o1 = Panel.Search(d => (a1 = panel.FindPair(fpy + d, aTarget)) > 0, H);
            if (double.IsNaN(o1)) throw new KernelError(Err.NoAnchorPlace);
            var pairs = new List<double[]> { new[] { fpy + o1, a1 } };
            double FVtot = GammaG * G;
            if (FVtot / (withMsa ? 3 : 2) > Capacity(sup, a1))  // too heavy for one pair: try two
            {
                for (double b = Math.Floor(H / 20) * 5; b >= 10; b -= 5)
                {
                    double aLow = panel.FindPair(fpy - b, aTarget), aHigh = panel.FindPair(fpy + b, aTarget);
                    if (aLow > 0 && aHigh > 0)
                    {
                        pairs = new List<double[]> { new[] { fpy - b, aLow }, new[] { fpy + b, aHigh } };
                        break;
                    }
                }
            }
            foreach (double[] p in pairs)
            {
                anchors.Add(new Point2(kind, vx - p[1], p[0]));
                anchors.Add(new Point2(kind, vx + p[1], p[0]));
            }
            foreach (Point2 a in anchors) a.FV = FVtot / anchors.Count;
            // Anchors moved by hand (only written for FLA or SPA alone with fewer than 4 anchors):
            // take their position and share the dead load by the lever rule about the centroid.
            if (!withMsa && anchors.Count == 2 && inp.Moved.Take(2).Any(m => m != null))
            {
                for (int i = 0; i < 2 && i < inp.Moved.Length; i++)
                    if (inp.Moved[i] != null) { anchors[i].X = inp.Moved[i][0]; anchors[i].Y = inp.Moved[i][1]; }
                double x1 = anchors[0].X, x2 = anchors[1].X;
                if ((x1 - vx) * (x2 - vx) < 0)
                {
                    anchors[0].FV = FVtot * (x2 - vx) / (x2 - x1);
                    anchors[1].FV = FVtot - anchors[0].FV;
                    remarks.Add("Anker von Hand verschoben: Lastaufteilung nach Hebelgesetz");
                }
                else remarks.Add("Achtung: verschobene Anker nicht beiderseits des Schwerpunkts");
            }
            foreach (Point2 a in anchors) a.E = Poly.Dist(a.X, a.Y, fpx, fpy);

            // Needles on the raster, spread evenly over the bounding box, inside the layer and
            // away from edges, openings and anchors.
            double raster = inp.Raster > 0 ? inp.Raster : 90;
            int nx = Math.Max(1, (int)Math.Ceiling(W / raster - 1e-9)), ny = Math.Max(1, (int)Math.Ceiling(H / raster - 1e-9));
            double rx = W / nx, ry = H / ny, keep = 0.5 * Math.Min(rx, ry);
            var needles = new List<Point2>();
            for (int i = 0; i < nx; i++)
                for (int j = 0; j < ny; j++)
                {
                    double px = xmin + (i + 0.5) * rx, py = ymin + (j + 0.5) * ry;
                    if (panel.Ok(px, py, EdgeNeedle) && anchors.All(a => Poly.Dist(a.X, a.Y, px, py) >= keep))
                        needles.Add(new Point2(0, px, py));
                }

            // Tributary areas: every sample of the net area goes to its nearest support point; the
            // sum is scaled to the exact net area. With no needle on the raster (the form needs at
            // least one), the sample farthest from the anchors that keeps the edge distance gets one.
            double s = Math.Max(0.5, Math.Sqrt(aVs / 40000));
            var samples = new List<double[]>();
            for (double px = xmin + s / 2; px < xmax; px += s)
                for (double py = ymin + s / 2; py < ymax; py += s)
                    if (panel.Inside(px, py)) samples.Add(new[] { px, py });
            if (needles.Count == 0)
            {
                double[] best = samples.Where(q => panel.Ok(q[0], q[1], EdgeNeedle))
                    .OrderByDescending(q => anchors.Min(a => Poly.Dist(a.X, a.Y, q[0], q[1]))).FirstOrDefault()
                    ?? samples.OrderByDescending(q => anchors.Min(a => Poly.Dist(a.X, a.Y, q[0], q[1]))).FirstOrDefault()
                    ?? new[] { vx, vy };
                needles.Add(new Point2(0, best[0], best[1]));
            }
            var all = anchors.Concat(needles).ToList();
            foreach (double[] q in samples)
                all.OrderBy(a => Poly.Dist(a.X, a.Y, q[0], q[1])).First().Area += 1;
            double counted = all.Sum(a => a.Area);
            foreach (Point2 a in all) a.Area = counted > 0 ? a.Area / counted * aVs / 1e4 : aVs / 1e4 / all.Count;

            // Horizontal loads: wind pressure -> compression, wind suction -> tension; with formwork
            // adhesion (lagerung 1) also lifting the facing layer off the form: own weight + adhesion.
            double wd = Math.Abs(inp.Winddruck), ws = Math.Abs(inp.Windsog), gArea = G / (aVs / 1e4);
            foreach (Point2 a in all)
            {
                a.FHD = GammaQ * wd * a.Area;
                a.FHZ = Math.Max(GammaQ * ws * a.Area, inp.Lagerung == 1 ? GammaG * (gArea + Adhesion) * a.Area : 0);
            }
            foreach (Point2 n in needles) n.E = Poly.Dist(n.X, n.Y, fpx, fpy);

            foreach (Point2 a in anchors)
                if (a.FV > (a.Type == 2 ? Capacity(msaRes, 0) : Capacity(sup, a.E)))
                { remarks.Add("Achtung: F_VEd groesser als F_VRd der Ankertabellen"); break; }

            // Output in the reader's order.
            var o = new List<string>();
            Action<double> put = v => o.Add(F(v));
            foreach (double v in new[] { vx, vy, tx, ty, gx, gy, aVs / 1e4, aTs / 1e4, G, Gt }) put(v);
            foreach (Poly p in new[] { ts, vs })                // corners: number, x, y
            {
                o.Add(p == null ? "0" : p.X.Length.ToString());
                for (int i = 0; p != null && i < p.X.Length; i++) { o.Add((i + 1).ToString()); put(p.X[i]); put(p.Y[i]); }
            }
            foreach (List<Poly> list in new[] { tsCuts, vsCuts, inp.Reinf })   // points: 1-based number, x, y
            {
                o.Add(list.Sum(p => p.X.Length).ToString());
                for (int k = 0; k < list.Count; k++)
                    for (int i = 0; i < list[k].X.Length; i++) { o.Add((k + 1).ToString()); put(list[k].X[i]); put(list[k].Y[i]); }
            }
            o.Add(needles.Count.ToString());                    // 16 lines per needle
            for (int k = 0; k < needles.Count; k++)
            {
                Point2 n = needles[k];
                foreach (double v in new[] { n.X, n.Y, k + 1, n.Area, n.X - fpx, n.Y - fpy, 0, 0, 0, 0, 0,
                                             0 /* f: needles carry no dead load */, Math.Max(n.FHZ, n.FHD), n.FHD, n.E, n.FHZ })
                    put(v);
            }
            // Anchor rows (10 lines): type, x, y, e, F_VEd, F_HZEd, F_HDEd, row number, area, G share.
            var rows = new List<double[]> { new double[] { 0, fpx, fpy, 0, 0, 0, 0, 0, 0, 0 } };
            foreach (Point2 a in anchors)
                rows.Add(new[] { a.Type, a.X, a.Y, a.E, a.FV, a.FHZ, a.FHD, rows.Count, a.Area, a.FV / GammaG });
            if (!withMsa)   // docking points (types 11, 12, 9 for anchors 1, 2, 3): own place and nearby needles
                for (int k = 0; k < anchors.Count && k < 3; k++)
                {
                    Point2 a = anchors[k];
                    int type = k == 0 ? 11 : k == 1 ? 12 : 9;
                    rows.Add(new[] { type, a.X, a.Y, 0, a.FV, a.FHZ, a.FHD, 0, 0, 0 });
                    foreach (Point2 n in needles.Where(n => (n.X - fpx) * (a.X - fpx) > 0 && Poly.Dist(n.X, n.Y, a.X, a.Y) <= 1.5 * Math.Max(rx, ry))
                                                .OrderBy(n => Poly.Dist(n.X, n.Y, a.X, a.Y)).Take(4))
                        rows.Add(new[] { type, n.X, n.Y, 9, a.FV, a.FHZ, a.FHD, 0, 0, 0 });
                }
            o.Add(rows.Count.ToString());
            foreach (double[] row in rows) foreach (double v in row) put(v);
            foreach (double v in new[] { needles.Max(n => n.FHZ), needles.Max(n => n.FHD), needles.Max(n => n.E), rx, ry }) put(v);
            // Five lines the reader skips: counts and load sums, for checking.
            foreach (double v in new double[] { anchors.Count, needles.Count, anchors.Sum(a => a.FV), all.Sum(a => a.FHD), all.Sum(a => a.FHZ) }) put(v);

            // Few lines: the form draws them above the anchor data.
            remarks.Insert(1, string.Format(CultureInfo.InvariantCulture, "Schwerpunkt VS: x = {0:0.0} cm, y = {1:0.0} cm; G = {2:0.00} kN, Flaeche {3:0.000} m2", vx, vy, G, aVs / 1e4));
            remarks.Insert(2, string.Format(CultureInfo.InvariantCulture, "Traganker: {0}, Summe F_VEd = {1:0.00} kN = 1.35 x G; Nadeln: {2}, Raster {3:0.0} x {4:0.0} cm", anchors.Count, FVtot, needles.Count, rx, ry));
            o.AddRange(remarks);
            return o;
        }

        /// <summary>Invariant, at most four decimals, never an exponent (the reader treats letters on line 1 as an error).</summary>
        static string F(double v)
        {
            string s = Math.Round(v, 4).ToString("0.####", CultureInfo.InvariantCulture);
            return s == "-0" ? "0" : s;
        }
    }
}
