/*
 * Builds Windows Forms controls at caller-given coordinates, with fixed sizes, black text and
 * 12-point Times New Roman, and fills a list box with a fixed set of twelve names. Callers must
 * add the returned controls to a form themselves. The fields i and j serve only as loop counters
 * for zeroing a table.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BahagonArmee
{
	public class Objects
	{
		int i,j;
		public Objects() {}

		/// <summary>
		/// tabl must be at least 4 by 12: a smaller array throws IndexOutOfRangeException, and a
		/// larger one keeps any values outside those bounds.
		/// </summary>
		public void initTab (double[,] tabl)
		{
			for (i=0;i<4;i++)
			{
				for(j=0;j<12;j++)
					tabl[i,j]=0;
			}
		}

		//############################
		//#### creation TextBox   ####
		//############################
		public TextBox creerTextBox (int x, int y)
		{
			TextBox textBox = new TextBox ();

			textBox.Location= new Point(x,y);
			textBox.Size= new Size(88,26);
			textBox.BorderStyle=BorderStyle.Fixed3D;
			textBox.BackColor= Color.White;
			textBox.ForeColor= Color.Black;
			textBox.Font=new Font("Times New Roman",12);
			textBox.Text="0";
			return textBox;
		}

		public CheckBox creerCheckBox (int x, int y, string pseudo)
		{
			CheckBox ckbox = new CheckBox();
			ckbox.Text= pseudo;
			ckbox.Location= new Point(x,y);
			ckbox.ForeColor= Color.Black;
			ckbox.Font=new Font("Times New Roman", 12);
			return ckbox;
		}

		//#################################
		//####  creer Label             ###
		//#################################
		public Label creerLabel (int x, int y)
		{
			Label lb = new Label();
			lb.Location= new Point(x,y);
			lb.Size=new Size(200,23);
			lb.BackColor=Color.Transparent;
			lb.BorderStyle=BorderStyle.None;
			lb.ForeColor=Color.Black;
			lb.Font=new Font("Times New Roman",12);
			lb.TextAlign=ContentAlignment.MiddleRight;
			return lb;
		}

		/// <summary>
		/// Same layout as creerLabel, with the text set; the text is right-aligned within the
		/// 200-pixel width.
		/// </summary>
		public Label creerLabelTexte (int x, int y, string texte)
		{
			Label lb = new Label();
			lb.Location= new Point(x,y);
			lb.Size=new Size(200,23);
			lb.BackColor=Color.Transparent;
			lb.BorderStyle=BorderStyle.None;
			lb.ForeColor=Color.Black;
			lb.Font=new Font("Times New Roman",12);
			lb.TextAlign=ContentAlignment.MiddleRight;
			lb.Text=texte;
			return lb;
		}

		public ListBox creerListBox(int x, int y)
		{
			ListBox liste= new ListBox();
			liste.Size= new Size(432,308);
			liste.Location=new Point(x,y);
			// MultiExtended lets the user select several entries with Shift and Ctrl.
			liste.SelectionMode=SelectionMode.MultiExtended;
			return liste;
		}

		public void modifierListBox(ListBox liste)
		{
			// BeginUpdate holds repainting until EndUpdate, so the list redraws once; each call
			// appends the names again, so a second call duplicates them.
			liste.BeginUpdate();
			liste.Items.Add("Elfes de Bois");
			liste.Items.Add("Elfes Noir");
			liste.Items.Add("Orcs");
			liste.Items.Add("Nobles");
			liste.Items.Add("Barbares");
			liste.Items.Add("Undead");
			liste.Items.Add("Anges");
			liste.Items.Add("Atlantes");
			liste.Items.Add("Demons");
			liste.Items.Add("Nains");
			liste.Items.Add("Petites Gens");
			liste.Items.Add("Goblins");
			liste.EndUpdate();
		}
	}
}
