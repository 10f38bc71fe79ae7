namespace Accounting
{
	/// <summary>
	/// State of a document's button bar (grpButtonsFaktura, grpButtonsPrijava,
	/// grpButtonsRezervacija). The screens set a state under their own name and each bar reads it
	/// under the name it tests, so such pairs share one value.
	/// </summary>
	public enum DocumentStatus
	{
		Preliminary = 0, None = Preliminary,
		Open = 1, Calculating = Open,
		New = 2, Active = New, Saved = New,
		Packed = 3, Printed = Packed,
		ReceiveInvoice = 4, Fiscalized = ReceiveInvoice,
		Storno = 5,
		Archived = 6, NoAction = Archived,
		Signed = 7, Opened = Signed,
		InProgress = 8, Focusing = InProgress,
		Fiscal = 9,
		NEW = 10, NOTINITIALIZED = NEW,
		REZERVACION = 11, INSERT = REZERVACION,
		RESERVATION_COST = 12, POTVRDI = RESERVATION_COST,
		POTVRDJENA = 13, NOVASTAVKA = POTVRDJENA
	}

	/// <summary>
	/// What a button of a bar reports with its click.
	/// </summary>
	public enum btnAction
	{
		Ok,
		Reject,
		CLICK
	}
}
