using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace BahagonArmee.Tests
{
	[TestFixture]
	public class PlanificateurTests
	{
		Form1 form;
		Planificateur plan;

		[SetUp]
		public void Ouvrir()
		{
			Dialogues.Vider();
			form = new Form1();
			form.Show();
			((MenuItem)Dialogues.Champ(form, typeof(Form1), "menuItemMod1")).PerformClick();
			foreach(Form f in Application.OpenForms)
				if(f is Planificateur)
					plan = (Planificateur)f;
		}

		[TearDown]
		public void Fermer()
		{
			plan.Dispose();
			form.Dispose();
		}

		Control Champ(string nom)
		{
			return (Control)Dialogues.Champ(plan, typeof(Planificateur), nom);
		}

		string Planifier(string x, string cibles)
		{
			Champ("textBoxX").Text = x;
			Champ("textBoxY").Text = "100";
			Champ("textBoxCibles").Text = cibles;
			((Button)Champ("buttonPlanifier")).PerformClick();
			string ordre = "";
			foreach(CheckBox c in Champ("panelPlan").Controls)
				ordre += c.Text + "/";
			return ordre;
		}

		[Test]
		public void PlanRangeLesCiblesDesRacesChoisiesDeLaPlusProche()
		{
			ListBox races = (ListBox)Champ("listBoxRaces");
			Assert.AreEqual(12, races.Items.Count);
			// Les races s'affichent : la ligne de la première porte de l'encre.
			Bitmap image = new Bitmap(races.Width, races.Height);
			races.DrawToBitmap(image, new Rectangle(0, 0, races.Width, races.Height));
			int encre = 0;
			for(int x = 0; x < image.Width; x++)
				if(image.GetPixel(x, races.ItemHeight / 2 + 2).GetBrightness() < 0.5)
					encre++;
			Assert.Greater(encre, 0);
			races.SetSelected(races.Items.IndexOf("Orcs"), true);
			races.SetSelected(races.Items.IndexOf("Nains"), true);
			races.SetSelected(races.Items.IndexOf("Elfes de Bois"), true);
			string cibles = "Alpha 110 100 Orcs\r\nBeta 100 103 Nains\r\nGamma 97 96 Orcs\r\nDelta 100 101 Anges\r\nEpsilon 104 97 Elfes de Bois\r\n";
			Assert.AreEqual("Beta : 3/Gamma : 5/Epsilon : 5/Alpha : 10/", Planifier("100", cibles));
			// Un nouveau clic remplace le plan précédent.
			races.SetSelected(races.Items.IndexOf("Orcs"), false);
			Assert.AreEqual("Beta : 3/Epsilon : 5/", Planifier("100", cibles));
		}

		[Test]
		public void LigneOuPositionIllisibleNeDonneAucunPlan()
		{
			ListBox races = (ListBox)Champ("listBoxRaces");
			races.SetSelected(races.Items.IndexOf("Orcs"), true);
			Assert.AreEqual("Alpha : 10/", Planifier("100", "Alpha 110 100 Orcs"));
			Assert.AreEqual("", Planifier("100", "Alpha 110 100 Orcs\r\nBeta 103 Orcs"));
			Assert.AreEqual("", Planifier("cent", "Alpha 110 100 Orcs"));
			Assert.AreEqual("Erreur|Position ou cible non valide", Dialogues.vus[0]);
			Assert.AreEqual(2, Dialogues.vus.Count);
		}
	}
}
