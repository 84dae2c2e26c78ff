/*
 * Turns a contour's point list, optionally together with a second point set passed in as coordDif,
 * into dimension annotations drawn with GDI+. Either ChangeDimensions overload does the loading.
 * It first loads the coordDif points into the inherited coordinateArray only to record their
 * extremes, then overwrites that array with the contour points, sorts X and Y separately, merges
 * the extremes in GetMinMax and computes the gaps between neighbouring values in GetMetrics. Draw
 * then stores the scale and panel height and, with more than one point loaded, DrawLines and
 * DrawNumbers render ticks, dimension lines and labels from the sorted arrays and gaps, so a
 * ChangeDimensions call must come before Draw. Model values become pixels through
 * Conv2PointX/Conv2PointY, which flip Y against the stored height, and mouse pixels go back
 * through Conv2CoordX/Conv2CoordY. DrawMetricsDraftPointer separately draws a crosshair at the
 * mouse with distances to the outermost points.
 */
using System;
using System.Drawing;

namespace Sandwichanker
{
    /// <summary>
    /// Класс для работы с координатами и габаритами контуров
    /// </summary>
    /// 
    class Dimensions : Kontur
    {
        /// <summary>
        /// Copy of the constructor's str, which is also handed to the base class.
        /// </summary>
        string[][] str;
        /// <summary>
        /// Fixed buffer of 100 rows of X,Y pairs; Delete zeroes every entry of it.
        /// </summary>
        public double[,] pointArrayCircles = new double[100, 2];
        /// <summary>
        /// Ширина и высота содержимого
        /// </summary>
        double width, height;
        /// <summary>
        /// Минимальные и максимальные координаты всех точек
        /// </summary>
        public double xMax, xMin, yMax, yMin;
        /// <summary>
        /// Диапазоны габаритов между координатами форм
        /// </summary>
        double xDifMax, xDifMin, yDifMax, yDifMin;
        /// <summary>
        /// Массивы линейных габаритов между координатами
        /// </summary>
        double[] xCoordsSorted, yCoordsSorted;
        /// <summary>
        /// Координаты опорных точек для рисования чертежа
        /// </summary>
        Point[,] xMarkerPoints, yMarkerPoints;
        /// <summary>
        /// Массив габаритов для координатных осей контуров
        /// </summary>
        public double[] xMetricsArray, yMetricsArray;
        /// <summary>
        /// Default of 1 that the constructor always overwrites.
        /// </summary>
        int spr = 1;

        /// <summary>
        /// Both arguments go to the Kontur base constructor, and copies are also kept in this
        /// class's own fields.
        /// </summary>
        public Dimensions(string[][] str, int spr) : base(str, spr)
        {
            this.str = str;
            this.spr = spr;
        }

        public void DrawLines(ref Graphics g, ref Pen p)
        {
            //ключевые точки для отрисовки габаритных линий
            Point xRightTop = new Point();
            Point xRightDwn = new Point();
            Point yTopLeft = new Point();
            Point yTopRight = new Point();
            //ключевые точки для отрисовки опорных линий
            Point[] xLftTopLeft = new Point[2];
            Point[] xLftTopRight = new Point[2];
            Point[] xBtmRgtTopLeft = new Point[2];
            Point[] xBtmRgtTopRight = new Point[2];
            //задание опорных точек
            xMarkerPoints = new Point[xCoordsSorted.Length, 2];
            yMarkerPoints = new Point[yCoordsSorted.Length, 2];

            //вычиление координат габаритных линий
            xRightTop.X = Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]) + 20;
            xRightTop.Y = Conv2PointY(yCoordsSorted[0]);
            xRightDwn.X = xRightTop.X;
            xRightDwn.Y = Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]);

            yTopLeft.X = Conv2PointX(xCoordsSorted[0]);
            yTopLeft.Y = Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]) - 20;
            yTopRight.X = Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]);
            yTopRight.Y = yTopLeft.Y;

            //отрисовка основных габаритных линий
            g.DrawLine(p, yTopLeft, yTopRight);
            g.DrawLine(p, xRightTop, xRightDwn);

            //вычисление координат и создание массива опорных точек габаритных линий
            for (int i = 0; i < xCoordsSorted.Length; i++)
            {
                xMarkerPoints[i, 0].X = xMarkerPoints[i, 1].X = Conv2PointX(xCoordsSorted[i]);
            }
            for (int i = 0; i < yCoordsSorted.Length; i++)
            {
                xMarkerPoints[i, 0].Y = Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]) - 15;
                xMarkerPoints[i, 1].Y = Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]) - 25;
            }
            // The Y ticks mirror this at each sorted Y, running from 15 to 25 px right of the
            // rightmost point.
            for (int i = 0; i < yCoordsSorted.Length; i++)
            {
                yMarkerPoints[i, 0].Y = yMarkerPoints[i, 1].Y = Conv2PointY(yCoordsSorted[i]);
            }
            for (int i = 0; i < yCoordsSorted.Length; i++)
            {
                yMarkerPoints[i, 0].X = Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]) + 15;
                yMarkerPoints[i, 1].X = Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]) + 25;
            }
            for (int i = 0; i < xCoordsSorted.Length; i++)
            {
                g.DrawLine(p, xMarkerPoints[i, 0], xMarkerPoints[i, 1]);
            }
            for (int i = 0; i < yCoordsSorted.Length; i++)
            {
                g.DrawLine(p, yMarkerPoints[i, 0], yMarkerPoints[i, 1]);
            }

            //вычисление координат соотнесения габаритных линий с границами по опорным точкам
            xRightTop.X = Conv2PointX(xMax) + 60;
            xRightTop.Y = Conv2PointY(yMin);
            xRightDwn.X = xRightTop.X;
            xRightDwn.Y = Conv2PointY(yMax);

            yTopLeft.X = Conv2PointX(xMin);
            yTopLeft.Y = Conv2PointY(yMax) - 40;
            yTopRight.X = Conv2PointX(xMax);
            yTopRight.Y = yTopLeft.Y;

            // Each line end is copied into a two-point array, then one copy is moved by +5 px and
            // the other by −5 px across the line, which gives a 10 px end tick. Point is a struct,
            // so these are independent copies.
            xLftTopLeft[0] = xLftTopLeft[1] = yTopLeft;
            xLftTopRight[0] = xLftTopRight[1] = yTopRight;
            xBtmRgtTopLeft[0] = xBtmRgtTopLeft[1] = xRightTop;
            xBtmRgtTopRight[0] = xBtmRgtTopRight[1] = xRightDwn;
            //вычисление конечных координат для вывода
            xLftTopLeft[0].Y = xLftTopRight[0].Y += 5;
            xLftTopLeft[1].Y = xLftTopRight[1].Y -= 5;
            xBtmRgtTopLeft[0].X = xBtmRgtTopRight[0].X += 5;
            xBtmRgtTopLeft[1].X = xBtmRgtTopRight[1].X -= 5;
            //отрисовка габаритных линий
            //габаритные линии
            g.DrawLine(p, yTopLeft, yTopRight);
            g.DrawLine(p, xRightTop, xRightDwn);
            //засечки
            g.DrawLine(p, xLftTopLeft[0], xLftTopLeft[1]);
            g.DrawLine(p, xLftTopRight[0], xLftTopRight[1]);
            g.DrawLine(p, xBtmRgtTopLeft[0], xBtmRgtTopLeft[1]);
            g.DrawLine(p, xBtmRgtTopRight[0], xBtmRgtTopRight[1]);
            //линии опор
            if (xMin != xCoordsSorted[0])
            {
                xLftTopLeft[0].X = xLftTopLeft[1].X = xMarkerPoints[0, 0].X;
                g.DrawLine(p, xLftTopLeft[0], xLftTopLeft[1]);
            }
            // The same extra tick is drawn at the contour's rightmost X when xMax lies beyond it.
            if (xMax != xCoordsSorted[xCoordsSorted.Length - 1])
            {
                xLftTopRight[0].X = xLftTopRight[1].X = xMarkerPoints[xCoordsSorted.Length - 1, 0].X;
                g.DrawLine(p, xLftTopRight[0], xLftTopRight[1]);
            }
            // On the vertical outer line, extra ticks are drawn at the contour's lowest and
            // highest Y when the merged extremes reach past them.
            if (yMin != yCoordsSorted[0])
            {
                xBtmRgtTopLeft[0].Y = xBtmRgtTopLeft[1].Y = yMarkerPoints[0, 0].Y;
                g.DrawLine(p, xBtmRgtTopLeft[0], xBtmRgtTopLeft[1]);
            }
            if (yMax != yCoordsSorted[yCoordsSorted.Length - 1])
            {
                xBtmRgtTopRight[0].Y = xBtmRgtTopRight[1].Y = yMarkerPoints[yCoordsSorted.Length - 1, 0].Y;
                g.DrawLine(p, xBtmRgtTopRight[0], xBtmRgtTopRight[1]);
            }
        }
        /// <summary>
        /// Labels the gaps between neighbouring inner ticks, the overall contour width and height,
        /// and the extra spans between the contour and the merged extremes. It reads xMarkerPoints
        /// and yMarkerPoints, so DrawLines must run first in the same paint, which Draw guarantees.
        /// </summary>
        public void DrawNumbers(ref Graphics g, ref Pen p, ref SolidBrush b)
        {
            Font font = new Font("Courier", 9);
            StringFormat format = new StringFormat();
            format.FormatFlags = StringFormatFlags.DirectionVertical;
            format.FormatFlags = StringFormatFlags.NoClip;

            StringFormat formatH = new StringFormat();
            formatH.FormatFlags = StringFormatFlags.NoClip;
            //задание размерных опорных точек для текста и инициализация итератора для подсчета длины сторок
            Point[] xCoordTs = new Point[xCoordsSorted.Length - 1];
            Point[] yCoordTs = new Point[yCoordsSorted.Length - 1];
            int temp, j, k;
            //позиционирование опорных точек с текстом
            for (int i = 0; i < xCoordsSorted.Length - 1; i++)
            {
                // Counts the digits of the integer part to estimate the label's width. For 123.4
                // the value goes 123 → 12 → 1 → 0, so j = 3; anything below 1 gives j = 0.
                temp = (int)xMetricsArray[i];
                j = 0;
                while (temp > 0)
                {
                    temp /= 10;
                    j++;
                }
                xCoordTs[i].Y = xMarkerPoints[i, 1].Y - 14;
                // Centres the label between tick i and tick i+1, then moves it left by half of j
                // characters at 9 px each. For ticks at 100 and 200 with j = 3 this gives 100 + 50
                // − 13 = 137, since 27/2 truncates to 13. The label sits 14 px above the outer
                // tick ends.
                xCoordTs[i].X = xMarkerPoints[i, 1].X + ((xMarkerPoints[i + 1, 1].X - xMarkerPoints[i, 1].X) / 2 - j * 9 / 2);
            }
            for (int i = 0; i < yCoordsSorted.Length - 1; i++)
            {
                k = (int)xMetricsArray[i];
                j = 0;
                while (k > 0)
                {
                    k /= 10;
                    j++;
                }
                // Y labels sit 13 px right of the tick ends and 7 px above the midpoint between
                // consecutive Y ticks.
                yCoordTs[i].X = yMarkerPoints[i, 1].X + 13;
                yCoordTs[i].Y = yMarkerPoints[i, 1].Y + ((yMarkerPoints[i + 1, 1].Y - yMarkerPoints[i, 1].Y) / 2 - 7);
            }
            for (int i = 0; i < xCoordTs.Length; i++)
            {
                // Gaps of 1 unit or less get no label, and that includes the zero gaps produced by
                // repeated coordinates.
                if (xMetricsArray[i] > 1)
                {
                    // The value is rounded to one decimal before formatting, so 12.34 prints as
                    // 12.3.
                    g.DrawString(Math.Round(xMetricsArray[i], 1).ToString(), font, b, xCoordTs[i], format);
                }
                
            }
            for (int i = 0; i < yCoordTs.Length; i++)
            {
                if (yMetricsArray[i] > 1)
                {
                    DrawStringAngle(ref g, ref b, Math.Round(yMetricsArray[i], 1).ToString(), yCoordTs[i].X, yCoordTs[i].Y, 90);
                }
                
            }
            Point xOverall = new Point();
            Point yOverall = new Point();
            // The overall height label is centred on the contour's vertical span and placed right
            // of the outer vertical line (xMax + 65 + 13 px). The overall width label is placed 60
            // px above the merged top.
            yOverall.Y = Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1] + (yCoordsSorted[0] - yCoordsSorted[yCoordsSorted.Length - 1]) / 2) - 7;
            yOverall.X = Conv2PointX(xMax) + 65 + 13;
            xOverall.Y = Conv2PointY(yMax) - 60;
            xOverall.X = Conv2PointX(xCoordsSorted[0] + ((xCoordsSorted[xCoordsSorted.Length - 1] - xCoordsSorted[0]) / 2 - 13));

            // Overall sizes use only the contour's own points and give the same values as GetMaxX
            // and GetMaxY.
            double yOv = yCoordsSorted[yCoordsSorted.Length - 1] - yCoordsSorted[0];
            double xOv = xCoordsSorted[xCoordsSorted.Length - 1] - xCoordsSorted[0];

            DrawStringAngle(ref g, ref b, Math.Round(yOv, 1).ToString(), yOverall.X, yOverall.Y, 90);
            g.DrawString(Math.Round(xOv, 1).ToString(), font, b, xOverall, formatH);

            double xdif, ydif;
            // Extra spans are labelled only where a merged extreme reaches beyond the contour. For
            // example, xMin = −10 with a leftmost contour X of 5 prints 15, centred on that span.
            if (xMin != xCoordsSorted[0])
            {
                xdif = xCoordsSorted[0] - xMin;
                xOverall.X = Conv2PointX(xMin + (xCoordsSorted[0] - xMin) / 2 - 13);
                g.DrawString(Math.Round(xdif, 1).ToString(), font, b, xOverall, formatH);
            }
            if (xMax != xCoordsSorted[xCoordsSorted.Length - 1])
            {
                xdif = xMax - xCoordsSorted[xCoordsSorted.Length - 1];
                xOverall.X = Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1] + (xMax - xCoordsSorted[xCoordsSorted.Length - 1]) / 2 - 13);
                g.DrawString(Math.Round(xdif, 1).ToString(), font, b, xOverall, formatH);
            }
            if (yMin != yCoordsSorted[0])
            {
                ydif = yCoordsSorted[0] - yMin;
                yOverall.Y = Conv2PointY(yMin + (yCoordsSorted[0] - yMin) / 2) - 7;
                DrawStringAngle(ref g, ref b, Math.Round(ydif, 1).ToString(), yOverall.X, yOverall.Y, 90);
            }
            if (yMax != yCoordsSorted[yCoordsSorted.Length - 1])
            {
                ydif = yMax - yCoordsSorted[yCoordsSorted.Length - 1];
                yOverall.Y = Conv2PointY(yMax - (yMax - yCoordsSorted[yCoordsSorted.Length - 1]) / 2) - 7;
                DrawStringAngle(ref g, ref b, Math.Round(ydif, 1).ToString(), yOverall.X, yOverall.Y, 90);
            }
        }
        
        /// <summary>
        /// Stores the scale factor and panel size that the coordinate conversions read, then draws
        /// only when more than one point is loaded, because DrawLines and DrawNumbers index the
        /// first and last sorted values and build n−1 gaps. After Delete, coordinateIndex is 0 and
        /// nothing is drawn.
        /// </summary>
        public void Draw(ref Graphics g, ref Pen p, ref SolidBrush b, double width, double height, double scaleFactor)
        {
            this.scaleFactor = scaleFactor;
            this.width = width;
            this.height = height;
            if (coordinateIndex > 1)
            {
                DrawLines(ref g, ref p);
                DrawNumbers(ref g, ref p, ref b);
            }
        }
        /// <summary>
        /// Пересчет габаритов данных INC файлов и записываемых на экран
        /// </summary>
        /// <param name="coordinates">Координаты из INC</param>
        /// <param name="index">Количество координат в INC</param>
        /// <param name="coordDif">Координаты, задаваемые виртуальным принтером</param>
        /// <param name="indDif">Количество</param>
        public void ChangeDimensions(ref double[,] coordinates, ref int index, ref double[,] coordDif, ref int indDif)
        {
            if (indDif > 0)//если ВП работает
            {
                // coordinateArray serves as scratch space here: the coordDif points are loaded and
                // sorted only to capture their extremes, and the contour points overwrite them
                // afterwards.
                for (int i = 0; i < indDif; i++)
                {
                    coordinateArray[i, 0] = coordDif[i, 0];
                    coordinateArray[i, 1] = coordDif[i, 1];
                }
                coordinateIndex = indDif;
                SortCoordinates();
                //записываем максимальные и минимальные координаты ВП 
                xDifMax = xCoordsSorted[xCoordsSorted.Length - 1];
                xDifMin = xCoordsSorted[0];
                yDifMax = yCoordsSorted[yCoordsSorted.Length - 1];
                yDifMin = yCoordsSorted[0];
            }
            else//иначе
            {
                // double.MaxValue marks that there are no coordDif points, and GetMinMax ignores
                // any extreme equal to it.
                xDifMax = double.MaxValue;
                xDifMin = double.MaxValue;
                yDifMax = double.MaxValue;
                yDifMin = double.MaxValue;
            }
            //записываем координаты INC
            for (int i = 0; i < index; i++)
            {
                coordinateArray[i, 0] = coordinates[i, 0];
                coordinateArray[i, 1] = coordinates[i, 1];
            }
            coordinateIndex = index;
            SortCoordinates();
            //пересчитываем габариты
            GetMinMax();
            GetMetrics();
        }
        /// <summary>
        /// Процедура получения минимальных и максимальных координат по массивам!!!
        /// </summary>
        public void GetMinMax()
        {
            // With fewer than two points the previous extremes are left as they were. Otherwise
            // each extreme takes the coordDif value only when it lies beyond the contour's own
            // value and is not the MaxValue marker. For example, contour X 0..50 with coordDif X
            // −10..40 gives xMin −10 and xMax 50.
            if (coordinateIndex > 1)
            {
                //сравниваем между собой минимальные и максимальные координаты contura и virtPrint  

                if (xDifMin < xCoordsSorted[0] && xDifMin != double.MaxValue)
                {
                    xMin = xDifMin;
                }
                else
                {
                    xMin = xCoordsSorted[0];
                }

                if (xDifMax > xCoordsSorted[xCoordsSorted.Length - 1] && xDifMax != double.MaxValue)
                {
                    xMax = xDifMax;
                }
                else
                {
                    xMax = xCoordsSorted[xCoordsSorted.Length - 1];
                }

                if (yDifMin < yCoordsSorted[0] && yDifMin != double.MaxValue)
                {
                    yMin = yDifMin;
                }
                else
                {
                    yMin = yCoordsSorted[0];
                }

                if (yDifMax > yCoordsSorted[yCoordsSorted.Length - 1] && yDifMax != double.MaxValue)
                {
                    yMax = yDifMax;
                }
                else
                {
                    yMax = yCoordsSorted[yCoordsSorted.Length - 1];
                }
            }
        }
        /// <summary>
        /// Получить габариты контура в mm
        /// </summary>
        /// <returns></returns>
        public double GetMaxX()
        {
            // Width of the contour points alone, computed as the last minus the first sorted X; a
            // single point gives 0. It needs at least one loaded point.
            return xCoordsSorted[xCoordsSorted.Length - 1] - xCoordsSorted[0];
        }
        /// <summary>
        /// Получить габариты контура в mm
        /// </summary>
        /// <returns></returns>
        public double GetMaxY()
        {
            // Height of the contour points alone, computed the same way from the sorted Y values.
            return yCoordsSorted[yCoordsSorted.Length - 1] - yCoordsSorted[0];
        }
        /// <summary>
        /// Перегрузка для отображения координат точек, создаваемых мышью на зоне отрисовки
        /// </summary>
        /// <param name="coordinates"></param>
        /// <param name="index"></param>
        /// <param name="coordDif"></param>
        /// <param name="indDif"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void ChangeDimensions(ref double[,] coordinates, ref int index, ref double[,] coordDif, ref int indDif, double x, double y)
        {
            //записываем координаты ВП
            if (indDif > 0)
            {
                // As in the other overload, the coordDif points are sorted only to record their
                // extremes before the contour points replace them.
                for (int i = 0; i < indDif; i++)
                {
                    coordinateArray[i, 0] = coordDif[i, 0];
                    coordinateArray[i, 1] = coordDif[i, 1];
                }
                coordinateIndex = indDif;
                SortCoordinates();
                //записываем максимальные и минимальные координаты ВП
                xDifMax = xCoordsSorted[xCoordsSorted.Length - 1];
                xDifMin = xCoordsSorted[0];
                yDifMax = yCoordsSorted[yCoordsSorted.Length - 1];
                yDifMin = yCoordsSorted[0];
            }
            else
            {
                xDifMax = double.MaxValue;
                xDifMin = double.MaxValue;
                yDifMax = double.MaxValue;
                yDifMin = double.MaxValue;
            }
            //записываем координаты INC
            for (int i = 0; i <= index; i++)
            {
                if (i == index)
                {
                    double xCoords = Conv2CoordX(x);
                    double yCoords = Conv2CoordY(y);

                    coordinateArray[i, 0] = xCoords;
                    coordinateArray[i, 1] = yCoords;
                    // Snap: if the mouse X is within catchStep of the first point's X, it takes
                    // that X exactly. For example, with catchStep 5, a first X of 100 and a mouse
                    // X of 103, the stored X is 100. Y snaps in the same way.
                    if (xCoords >= coordinateArray[0, 0] - catchStep && xCoords <= coordinateArray[0, 0] + catchStep)
                    {
                        coordinateArray[i, 0] = coordinateArray[0, 0];
                    }
                    if (yCoords >= coordinateArray[0, 1] - catchStep && yCoords <= coordinateArray[0, 1] + catchStep)
                    {
                        coordinateArray[i, 1] = coordinateArray[0, 1];
                    }
                    // The second snap target is coordinateArray[coordinateIndex − 2], using
                    // coordinateIndex as it stands before the reset below. This check runs after
                    // the first-point snap, so it wins when both are in range. Both checks test
                    // the raw mouse value rather than an already snapped one.
                    if (coordinateIndex > 1)
                    {
                        if (xCoords >= coordinateArray[coordinateIndex - 2, 0] - catchStep && xCoords <= coordinateArray[coordinateIndex - 2, 0] + catchStep)
                        {
                            coordinateArray[i, 0] = coordinateArray[coordinateIndex - 2, 0];
                        }
                        if (yCoords >= coordinateArray[coordinateIndex - 2, 1] - catchStep && yCoords <= coordinateArray[coordinateIndex - 2, 1] + catchStep)
                        {
                            coordinateArray[i, 1] = coordinateArray[coordinateIndex - 2, 1];
                        }
                    }

                }
                else
                {
                    coordinateArray[i, 0] = coordinates[i, 0];
                    coordinateArray[i, 1] = coordinates[i, 1];
                }
            }
            // The mouse point counts as a point, so the sorted arrays and the gaps include it.
            coordinateIndex = index + 1;

            SortCoordinates();
            //пересчитываем габариты
            GetMinMax();
            GetMetrics();
        }
        /// <summary>
        /// Создание и сортировка массивов координат по возрастанию
        /// </summary>
        void SortCoordinates()
        {
            // Copies the first coordinateIndex X and Y values into new arrays and sorts each one
            // ascending on its own, so xCoordsSorted[i] and yCoordsSorted[i] no longer need to
            // belong to the same point. Both arrays get the same length, which the drawing loops
            // rely on.
            xCoordsSorted = new double[coordinateIndex];
            yCoordsSorted = new double[coordinateIndex];
            for (int i = 0; i < coordinateIndex; i++)
            {
                xCoordsSorted[i] = coordinateArray[i, 0];
                yCoordsSorted[i] = coordinateArray[i, 1];
            }
            Array.Sort(xCoordsSorted);
            Array.Sort(yCoordsSorted);
        }
        /// <summary>
        /// Получение габаритов по координатам
        /// </summary>
        void GetMetrics()
        {
            // Gap i is sorted[i+1] − sorted[i]. The arrays are as long as the sorted ones, so
            // their last entry stays 0; for example, X {0, 10, 25} gives {10, 15, 0}. Repeated
            // values give gaps of 0.
            xMetricsArray = new double[xCoordsSorted.Length];
            yMetricsArray = new double[yCoordsSorted.Length];
            for (int i = 0; i < xCoordsSorted.Length - 1; i++)
            {
                xMetricsArray[i] = xCoordsSorted[i + 1] - xCoordsSorted[i];
                yMetricsArray[i] = yCoordsSorted[i + 1] - yCoordsSorted[i];
            }
        }

        /// <summary>
        /// Draws a full crosshair through the mouse when it lies inside the width × height pixel
        /// area. With more than two points it also marks where the crosshair meets the outermost
        /// sorted X and Y, using a 12 px tick and an 8 px circle. It then prints the distances from
        /// the mouse to those extremes: horizontal ones 15 px above the crosshair and vertical ones
        /// as rotated text 15 px to its right.
        /// </summary>
        public void DrawMetricsDraftPointer(ref Graphics g, ref Pen p, ref SolidBrush b, Point mPos, int width, int height)
        {
            Font font = new Font("Courier", 9);
            SortXCoords();
            SortYCoords();
            if (mPos.X > 0 && mPos.X < width && mPos.Y > 0 && mPos.Y < height)
            {
                g.DrawLine(p, 0, mPos.Y, width, mPos.Y);
                g.DrawLine(p, mPos.X, 0, mPos.X, height);
                if (coordinateIndex > 2)
                {
                    g.DrawLine(p, Conv2PointX(xCoordsSorted[0]), mPos.Y - 6, Conv2PointX(xCoordsSorted[0]), mPos.Y + 6);
                    g.DrawLine(p, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]), mPos.Y - 6, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]), mPos.Y + 6);
                    g.DrawLine(p, mPos.X - 6, Conv2PointY(yCoordsSorted[0]), mPos.X + 6, Conv2PointY(yCoordsSorted[0]));
                    g.DrawLine(p, mPos.X - 6, Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]), mPos.X + 6, Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]));

                    g.DrawEllipse(p, Conv2PointX(xCoordsSorted[0]) - 4, mPos.Y - 4, 8, 8);
                    g.DrawEllipse(p, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]) - 4, mPos.Y - 4, 8, 8);
                    g.DrawEllipse(p, mPos.X - 4, Conv2PointY(yCoordsSorted[0]) - 4, 8, 8);
                    g.DrawEllipse(p, mPos.X - 4, Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]) - 4, 8, 8);

                    double xCoordsMouse = Conv2CoordX(mPos.X);
                    double yCoordsMouse = Conv2CoordY(mPos.Y);

                    double distMin, distMax;
                    // Each axis has three cases. Between the extremes, the labels give
                    // mouse-to-first and last-to-mouse. Before the first value, they give
                    // mouse-to-first and the whole span. Past the last value, they give the whole
                    // span and last-to-mouse. Each label sits at the midpoint of its span; for
                    // example, sorted X 0..100 with the mouse at 30 prints 30 at x 15 and 70 at x
                    // 65. Distances print unrounded.
                    if (xCoordsMouse > xCoordsSorted[0] && xCoordsMouse < xCoordsSorted[xCoordsSorted.Length - 1])
                    {
                        distMin = xCoordsMouse - xCoordsSorted[0];
                        distMax = xCoordsSorted[xCoordsSorted.Length - 1] - xCoordsMouse;
                        g.DrawString(distMin.ToString(), font, b, Conv2PointX(xCoordsSorted[0] + distMin / 2), mPos.Y - 15);
                        g.DrawString(distMax.ToString(), font, b, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1] - distMax / 2), mPos.Y - 15);
                    }
                    else if (xCoordsMouse < xCoordsSorted[0] && xCoordsMouse > 0)
                    {
                        distMin = xCoordsMouse - xCoordsSorted[0];
                        distMax = xCoordsSorted[xCoordsSorted.Length - 1] - xCoordsSorted[0];
                        g.DrawString(distMin.ToString(), font, b, Conv2PointX(xCoordsSorted[0] + distMin / 2), mPos.Y - 15);
                        g.DrawString(distMax.ToString(), font, b, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1] - (distMax / 2)), mPos.Y - 15);
                    }
                    else if (xCoordsMouse > xCoordsSorted[xCoordsSorted.Length - 1] && xCoordsMouse < width)
                    {
                        distMin = xCoordsSorted[xCoordsSorted.Length - 1] - xCoordsSorted[0];
                        distMax = xCoordsMouse - xCoordsSorted[xCoordsSorted.Length - 1];
                        g.DrawString(distMin.ToString(), font, b, Conv2PointX(xCoordsSorted[0] + distMin / 2), mPos.Y - 15);
                        g.DrawString(distMax.ToString(), font, b, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1] + distMax / 2), mPos.Y - 15);
                    }

                    // The vertical distances follow the same three cases and are drawn with
                    // DrawStringAngle at 90 degrees.
                    if (yCoordsMouse > yCoordsSorted[0] && yCoordsMouse < yCoordsSorted[yCoordsSorted.Length - 1])
                    {
                        distMin = yCoordsMouse - yCoordsSorted[0];
                        distMax = yCoordsSorted[yCoordsSorted.Length - 1] - yCoordsMouse;
                        DrawStringAngle(ref g, ref b, distMin.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[0] + distMin / 2), 90);
                        DrawStringAngle(ref g, ref b, distMax.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[xCoordsSorted.Length - 1] - distMax / 2), 90);
                    }
                    else if (yCoordsMouse < yCoordsSorted[0] && yCoordsMouse > 0)
                    {
                        distMin = yCoordsMouse - yCoordsSorted[0];
                        distMax = yCoordsSorted[yCoordsSorted.Length - 1] - yCoordsSorted[0];
                        DrawStringAngle(ref g, ref b, distMin.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[0] + distMin / 2), 90);
                        DrawStringAngle(ref g, ref b, distMax.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[xCoordsSorted.Length - 1] - (distMax / 2)), 90);
                    }
                    else if (yCoordsMouse > yCoordsSorted[yCoordsSorted.Length - 1] && yCoordsMouse < height)
                    {
                        distMin = yCoordsSorted[yCoordsSorted.Length - 1] - yCoordsSorted[0];
                        distMax = yCoordsMouse - yCoordsSorted[yCoordsSorted.Length - 1];
                        DrawStringAngle(ref g, ref b, distMin.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[0] + distMin / 2), 90);
                        DrawStringAngle(ref g, ref b, distMax.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[xCoordsSorted.Length - 1] + distMax / 2), 90);

                    }

                }

            }

        }


        #region Coordinate conversion
        /// <summary>
        /// Model to pixel: multiply by the scale and round. For example, x 12.3 at scale 2 gives
        /// 24.6, which rounds to 25.
        /// </summary>
        int Conv2PointX(double x)
        {
            return (int)Math.Round(x * scaleFactor);
        }
        /// <summary>
        /// Pixel Y grows downward, so model Y is measured down from the stored height. With height
        /// 100, y 30 and scale 2 the result is (100 − 30)·2 = 140.
        /// </summary>
        int Conv2PointY(double y)
        {
            return (int)Math.Round((height - y) * scaleFactor);
        }
        /// <summary>
        /// Конвертация координат для курсора
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        double Conv2CoordX(double x)
        {
            // Turns a mouse pixel X back into model units without rounding: pixel 25 at scale 2
            // gives 12.5.
            return x / scaleFactor;
        }
        double Conv2CoordY(double y)
        {
            // Inverse of Conv2PointY: pixel 140 with height 100 and scale 2 gives 100 − 70 = 30.
            return height - y / scaleFactor;
        }
        #endregion
        /// <summary>
        /// Процедура удаления списков для отрисовки
        /// </summary>
        public void Delete()
        {
            // Resetting coordinateIndex to 0 makes Draw skip all drawing. The sorted and gap
            // arrays keep their old contents until the next ChangeDimensions call.
            Array.Clear(pointArrayCircles, 0, pointArrayCircles.Length);
            coordinateIndex = 0;
        }

    }

}
