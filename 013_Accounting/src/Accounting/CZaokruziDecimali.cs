using System.Windows.Forms;


namespace Accounting
{
	public class CZaokruziDecimali
	{
		public CZaokruziDecimali()
		{
			
		}

		/// <summary>
		/// Rounds to the nearest half unit and keeps the sign. For example, 2.2 gives 2, 2.3 gives
		/// 2.5, 2.8 gives 3 and -2.3 gives -2.5.
		/// </summary>
		public float ZaokruziNaDveDecimali(float zaZaokruzuvanje)
		{
			bool otricatelnaVrednost = false;
			if(zaZaokruzuvanje < 0)
			{
				otricatelnaVrednost = true;
				zaZaokruzuvanje *= (-1);
			}

			float vrednost = zaZaokruzuvanje;
			int zaFloat = (int)vrednost;
			float ostatok = vrednost - zaFloat;

			if(ostatok > 0 && ostatok <= 0.25)
				vrednost = zaFloat;
			if(ostatok > 0.25 && ostatok <= 0.75)
				vrednost = zaFloat + 0.5F;
			if(ostatok > 0.75 && ostatok < 1)
				vrednost = zaFloat + 1;
			if(otricatelnaVrednost)
				vrednost *= (-1);

            
			return vrednost;
		}
	}
}
