namespace Hand.Fendevio.Lambda {
	/// <summary>
	/// The products that share this library; LambdaHelp picks help numbers by it.
	/// </summary>
	public enum ProductType {
		ptHojin,
		ptUchiwake,
		ptShotoku,
		ptSozoku,
		ptHotei,
		ptShohi,
		ptGenka
	}
}
