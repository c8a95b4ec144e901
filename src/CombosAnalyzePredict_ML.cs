using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Microsoft.ML;
using Microsoft.ML.Data;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// The ML.NET routine of the "Predict" average matches. For each train/test pair that
    /// CombosMethods.printCombosAnalyzePrecict writes in ML\Data\ (1: match levels, 2: match
    /// counts), it trains a regression of num1, the newest value of a window, from num2..num10 on
    /// the train rows, predicts the test rows and the next value, and writes the predictions and
    /// the metrics to ML\combos_analyze_predict.txt. It runs on a worker task, so it touches no
    /// controls.
    /// </summary>
    public class CombosAnalyzePredict_ML
    {
        /// <summary>
        /// One CSV row: a window of ten history values, newest first.
        /// </summary>
        public class HistoryWindow
        {
            [LoadColumn(0)] public float num1;
            [LoadColumn(1)] public float num2;
            [LoadColumn(2)] public float num3;
            [LoadColumn(3)] public float num4;
            [LoadColumn(4)] public float num5;
            [LoadColumn(5)] public float num6;
            [LoadColumn(6)] public float num7;
            [LoadColumn(7)] public float num8;
            [LoadColumn(8)] public float num9;
            [LoadColumn(9)] public float num10;
        }

        public class HistoryPrediction
        {
            [ColumnName("Score")] public float Score;
        }

        private string path_output;
        private string path_data;

        /// <summary>
        /// The predicted next value of each file: index 1 the match level, 2 the match count. They
        /// stay 0 when there is nothing to train on.
        /// </summary>
        public float[] Next = new float[3];

        public CombosAnalyzePredict_ML(string outputFolderGame)
        {
            path_output = outputFolderGame + "ML\\";
            path_data = path_output + "Data\\";
        }

        /// <summary>
        /// args holding "png" also draws each test set's actual and predicted values as a chart,
        /// ML\combos_analyze_predict1.png and ...2.png.
        /// </summary>
        public void MainMethod(string[] args)
        {
            bool png = args != null && args.Contains("png");
            string[] names = { "Match levels", "Match counts" };

            StreamWriter output = new StreamWriter(path_output + "combos_analyze_predict.txt");
            output.WriteLine("Average Matches Predict (ML.NET regression of the newest value, num1, from the 9 before it, num2..num10)\r\n");

            for (int f = 1; f <= 2; f++)
            {
                string train_path = path_data + "combos_analyze_predict_train" + f.ToString() + ".csv";
                string test_path = path_data + "combos_analyze_predict_test" + f.ToString() + ".csv";

                output.WriteLine(names[f - 1] + " (" + Path.GetFileName(train_path.Replace('\\', '/')) + ", " + Path.GetFileName(test_path.Replace('\\', '/')) + ")\r\n");

                MLContext ml = new MLContext(seed: 1);
                IDataView train = ml.Data.LoadFromTextFile<HistoryWindow>(train_path, separatorChar: ',', hasHeader: true);
                IDataView test = ml.Data.LoadFromTextFile<HistoryWindow>(test_path, separatorChar: ',', hasHeader: true);

                List<HistoryWindow> testRows = ml.Data.CreateEnumerable<HistoryWindow>(test, false).ToList();
                int trainCount = ml.Data.CreateEnumerable<HistoryWindow>(train, false).Count();

                if (trainCount == 0 || testRows.Count == 0)
                {
                    output.WriteLine("There was nothing to train on: the history has too few draws for a window of 10 values.\r\n");
                    continue;
                }

                var pipeline = ml.Transforms.CopyColumns("Label", "num1")
                    .Append(ml.Transforms.Concatenate("Features", "num2", "num3", "num4", "num5", "num6", "num7", "num8", "num9", "num10"))
                    .Append(ml.Transforms.NormalizeMinMax("Features"))
                    .Append(ml.Regression.Trainers.Sdca(labelColumnName: "Label", featureColumnName: "Features"));

                ITransformer model = pipeline.Fit(train);
                IDataView predicted = model.Transform(test);
                RegressionMetrics metrics = ml.Regression.Evaluate(predicted, labelColumnName: "Label", scoreColumnName: "Score");
                float[] scores = ml.Data.CreateEnumerable<HistoryPrediction>(predicted, false).Select(p => p.Score).ToArray();

                output.WriteLine("Trained on " + trainCount.ToString() + " rows, tested on " + testRows.Count.ToString() + " rows.");
                output.WriteLine("R squared               " + metrics.RSquared.ToString("0.####"));
                output.WriteLine("Mean absolute error     " + metrics.MeanAbsoluteError.ToString("0.####"));
                output.WriteLine("Mean squared error      " + metrics.MeanSquaredError.ToString("0.####"));
                output.WriteLine("Root mean squared error " + metrics.RootMeanSquaredError.ToString("0.####") + "\r\n");
                output.WriteLine("Row    Actual    Predicted");
                for (int i = 0; i < testRows.Count; i++)
                {
                    output.WriteLine((i + 1).ToString().PadRight(7) + testRows[i].num1.ToString().PadRight(10) + scores[i].ToString("0.##"));
                }
                output.WriteLine();

                // The next window: num2..num10 are the nine newest values, num1..num9 of the last
                // test row, and num1 is the value to predict.
                HistoryWindow last = testRows[testRows.Count - 1];
                HistoryWindow next = new HistoryWindow { num2 = last.num1, num3 = last.num2, num4 = last.num3, num5 = last.num4,
                    num6 = last.num5, num7 = last.num6, num8 = last.num7, num9 = last.num8, num10 = last.num9 };
                Next[f] = ml.Model.CreatePredictionEngine<HistoryWindow, HistoryPrediction>(model).Predict(next).Score;
                output.WriteLine("Predicted next value    " + Next[f].ToString("0.##") + "\r\n");

                if (png)
                {
                    drawChart(path_output + "combos_analyze_predict" + f.ToString() + ".png", names[f - 1],
                        testRows.Select(r => r.num1).ToArray(), scores);
                }
            }

            output.Close();
        }

        /// <summary>
        /// Draws the actual (blue) and predicted (red) values of the test rows as two lines.
        /// </summary>
        private void drawChart(string path, string title, float[] actual, float[] predicted)
        {
            int width = 800, height = 400, margin = 50;
            float max = Math.Max(1, Math.Max(actual.Max(), predicted.Max()));
            float min = Math.Min(0, Math.Min(actual.Min(), predicted.Min()));
            Func<int, float, PointF> point = (i, v) => new PointF(
                margin + (actual.Length == 1 ? 0 : i * (width - 2 * margin) / (float)(actual.Length - 1)),
                height - margin - (v - min) * (height - 2 * margin) / (max - min));

            using (Bitmap bmp = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            {
                g.Clear(Color.White);
                g.DrawLine(Pens.Black, margin, height - margin, width - margin, height - margin);
                g.DrawLine(Pens.Black, margin, margin, margin, height - margin);
                g.DrawString(title + ": actual (blue) and predicted (red), test rows", font, Brushes.Black, margin, 15);
                g.DrawString(max.ToString("0.##"), font, Brushes.Black, 5, margin - 8);
                g.DrawString(min.ToString("0.##"), font, Brushes.Black, 5, height - margin - 8);

                float[][] lines = { actual, predicted };
                Pen[] pens = { new Pen(Color.Blue, 2), new Pen(Color.Red, 2) };
                for (int l = 0; l < 2; l++)
                {
                    PointF[] points = lines[l].Select((v, i) => point(i, v)).ToArray();
                    if (points.Length > 1)
                    {
                        g.DrawLines(pens[l], points);
                    }
                    foreach (PointF p in points)
                    {
                        g.FillEllipse(l == 0 ? Brushes.Blue : Brushes.Red, p.X - 3, p.Y - 3, 6, 6);
                    }
                    pens[l].Dispose();
                }
                // Saved through a stream: Mono's file-name Save would not map the backslash path.
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    bmp.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
        }
    }
}
