/*
 * Picks an operation board by name and runs it as the application's main form. Main passes the
 * first argument, or addOperationBoard when there is none, to CreateBoard; an unknown name comes
 * back as null, and Main then prints the Boards list and exits with 1.
 */
using System;
using System.Windows.Forms;

namespace BeldeTorPLUS260E2
{
    public static class Program
    {
        /// <summary>
        /// Used only in the error message, so it has to be kept in step with the cases in
        /// CreateBoard by hand.
        /// </summary>
        public const string Boards = "addOperationBoard, OB1366Video, addOB1366Video, OBoard1366B1S3, addOB1366B1S3, TwOperationBoard, OB1366Pic";

        /// <summary>
        /// Starts the operation board named by the first argument (addOperationBoard when none is
        /// given). The board creates and shows its own display board.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            Form board = CreateBoard(args.Length > 0 ? args[0] : "addOperationBoard");
            if (board == null)
            {
                Console.Error.WriteLine("Boards: " + Boards);
                return 1;
            }
            Application.Run(board);
            // Reached once the board's form closes and Run returns.
            return 0;
        }

        public static Form CreateBoard(string name)
        {
            // Matches exactly and case-sensitively, so "ob1366video" falls to default and returns
            // null.
            switch (name)
            {
                case "addOperationBoard":
                    return new BeldeTor100.addOperationBoard();
                case "OB1366Video":
                    return new BeldeTorLight150A.OB1366Video();
                case "addOB1366Video":
                    return new BeldeTorLight150A.addOB1366Video();
                case "OBoard1366B1S3":
                    return new BeldeTorPLUS260E.OBoard1366B1S3();
                case "addOB1366B1S3":
                    return new BeldeTorPLUS260E.addOB1366B1S3();
                case "TwOperationBoard":
                    return new QuavoDex.TwOperationBoard();
                case "OB1366Pic":
                    return new QuavoDexK.OB1366Pic();
                default:
                    return null;
            }
        }
    }
}
