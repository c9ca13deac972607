/*
 * Holds one record of three text values and an amount, each read and written through a property
 * that stores what it is given without checks.
 */
namespace velvoTix
{
 using System.Windows.Forms;
 using CrystalDecisions.CrystalReports.Engine;
 using System.Data.OleDb;

	public class Acvody
	{
		public string Pzz
		{
			get { return pzz; }
			set { pzz = value; }
		}

		public string Daclogo
		{
			get { return daclogo; }
			set { daclogo = value; }
		}

		public string Caclogo
		{
			get { return caclogo; }
			set { caclogo = value; }
		}

		public double Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		/// <summary>
		/// A property read before any set returns an empty string or zero rather than null.
		/// </summary>
		private string pzz="";
		private string daclogo="";
		private string caclogo="";
		private double amount=0;


	}
}
