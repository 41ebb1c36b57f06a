namespace MediaLibrary
{
	/// <summary>シーク要求の種類（SliderControl.ValueChangedEvent）</summary>
	public enum SeekMode
	{
		/// <summary>ドラッグ中の毎回の移動</summary>
		Timer,
		/// <summary>ドラッグ中のプレビュー（30ms に 1 回）</summary>
		Preview,
		/// <summary>ドラッグ終了</summary>
		DragEnd,
		/// <summary>ドラッグ以外の値変更</summary>
		Changed,
	}
}
