using System;

namespace evmeTor
{
	/// <summary>
	/// Writes an amount in Macedonian words for the invoice: the whole denars in words, the
	/// remainder as hundredths, e.g. 1250.5 gives "илјада двесте педесет денари и 50/100"; a
	/// negative amount (a cancelled invoice) starts with "минус".
	/// </summary>
	public class CSoBukvi
	{
		private static readonly string[] edinici = { "", "еден", "два", "три", "четири", "пет", "шест", "седум", "осум", "девет", "десет",
			"единаесет", "дванаесет", "тринаесет", "четиринаесет", "петнаесет", "шеснаесет", "седумнаесет", "осумнаесет", "деветнаесет" };
		private static readonly string[] desetki = { "", "", "дваесет", "триесет", "четириесет", "педесет", "шеесет", "седумдесет", "осумдесет", "деведесет" };
		private static readonly string[] stotki = { "", "сто", "двесте", "триста", "четиристотини", "петстотини", "шестотини", "седумстотини", "осумстотини", "деветстотини" };

		public string VratiSoBukvi(float iznos)
		{
			long vkupno = (long)Math.Round(Math.Abs((decimal)iznos) * 100);
			long denari = vkupno / 100;
			string zbor = denari == 0 ? "нула" : Zborovi(denari);
			return (iznos < 0 ? "минус " : "") + zbor + " денари и " + (vkupno % 100).ToString("00") + "/100";
		}

		private string Zborovi(long broj)
		{
			string rezultat = "";
			if (broj >= 1000000)
			{
				long milioni = broj / 1000000;
				rezultat = (milioni == 1 ? "еден милион" : Zborovi(milioni) + " милиони") + " ";
				broj %= 1000000;
			}
			if (broj >= 1000)
			{
				long iljadi = broj / 1000;
				rezultat += (iljadi == 1 ? "илјада" : iljadi == 2 ? "две илјади" : Zborovi(iljadi) + " илјади") + " ";
				broj %= 1000;
			}
			if (broj >= 100)
			{
				rezultat += stotki[broj / 100] + " ";
				broj %= 100;
			}
			if (broj >= 20)
			{
				rezultat += desetki[broj / 10] + (broj % 10 != 0 ? " и " + edinici[broj % 10] : "");
			}
			else
			{
				rezultat += edinici[broj];
			}
			return rezultat.Trim();
		}
	}
}
