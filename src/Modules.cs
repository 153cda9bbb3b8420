namespace BahagonArmee
{
	/// <summary>
	/// Fenêtre des modules à venir ; les entrées du menu qui l'ouvrent sont désactivées.
	/// </summary>
	public class Modules : System.Windows.Forms.Form
	{
		public Modules()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			// 
			// Modules
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightGray;
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "Modules";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Modules";
		}
	}
}
