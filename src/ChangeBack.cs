/*
 * Switches the colours, sprites and text scale of up to four SpriteRenderers and two TextMesh
 * objects between press, unpress, select and unselect looks set in the public fields. Each Press
 * method saves the current look of some targets into the private Previous fields before
 * overwriting it. The matching Unpress method puts those values back, or writes the configured
 * Unpress values when nothing usable was saved: a saved colour equal to the all-zero start value,
 * or a null saved sprite. Select, Unselect, Neutral and LastSelect methods only write configured
 * values and save nothing. The Previous fields are shared by every group of methods, so an Unpress
 * restores whatever the latest Press of any group stored.
 */
using UnityEngine;

public class ChangeBack : MonoBehaviour {
	//Sprite 1
	Color32 NonColor32 = new Color(0f, 0f, 0f, 0f);
	/// <summary>
	/// Filled by every Press that touches PrimeiraImagem. A second Press without an Unpress in
	/// between saves the Press colour itself: press twice and the next Unpress writes ColorPress
	/// back instead of the original colour.
	/// </summary>
	Color32 PreviousColor = new Color(0f, 0f, 0f, 0f);
	/// <summary>
	/// Stays null until PressSpriteAndImage runs, and UnpressSpriteAndImage reads null as nothing
	/// saved.
	/// </summary>
	private Sprite PreviousImage;

	//Sprite 2
	Color32 PreviousSegundaColor = new Color(0f, 0f, 0f, 0f);

	//Sprite 3
	Color32 PreviousTerceiraColor = new Color(0f, 0f, 0f, 0f);

	//Texto
	Color NonColor = new Color(0f, 0f, 0f, 0f);
	/// <summary>
	/// Besides restoring Texto, comparing this value with NonColor decides the whole restore in
	/// every Unpress that also touches text. Those Unpress methods send their images and scale to
	/// the configured values whenever the text colour was never saved.
	/// </summary>
	Color PreviousColorTxt = new Color (0f, 0f, 0f, 0f);
	/// <summary>
	/// Only PressSizeText and PressSizeTextAndSprite fill this, and only their Unpress counterparts
	/// read it.
	/// </summary>
	private Vector3 PreviousTextoSize;
	/// <summary>
	/// localScale is replaced, not multiplied, so these are absolute scales: (1.2, 1.2, 1) makes a
	/// text whose normal scale is one about 20% larger.
	/// </summary>
	public Vector3 TamanhoDoTextoSelecionado;
	public Vector3 TamanhoDoTextoNaoSelecionado;

	//Sprite
	public Sprite ImagePress;
	public Sprite ImageUnpress;
	public Sprite ImageSelect;
	public Sprite ImageUnselect;

	//Sprite Cores
	public Color32 ColorPress;
	public Color32 ColorUnpress;
	public Color32 ColorSelect;
	public Color32 ColorUnselect;
	/// <summary>
	/// Besides SegundaImagem, the Segunda colours also drive TerceiraImagem in the text groups with
	/// three and four sprites.
	/// </summary>
	public Color32 SegundaColorPress;
	public Color32 SegundaColorUnpress;
	public Color32 SegundaColorSelect;
	public Color32 SegundaColorUnselect;
	/// <summary>
	/// The Terceira colours go to QuartaImagem in the four-sprite text group, and to both
	/// TerceiraImagem and QuartaImagem in the four-sprite group without text.
	/// </summary>
	public Color32 TerceiraColorPress;
	public Color32 TerceiraColorUnpress;
	public Color32 TerceiraColorSelect;
	public Color32 TerceiraColorUnselect;

	//Texto Cores
	public Color ColorPressTxt;
	public Color ColorUnpressTxt;
	public Color ColorSelectTxt;
	public Color ColorUnselectTxt;

	//Assets Adicionados
	public TextMesh Texto;
	public TextMesh SegundoTexto;
	public SpriteRenderer PrimeiraImagem;
	public SpriteRenderer SegundaImagem;
	public SpriteRenderer TerceiraImagem;
	public SpriteRenderer QuartaImagem;

	//Sprite puro
		//Press
	public void PressSprite(){
		// Saving into a Color32 rounds each channel to a byte, so the restored colour can differ
		// slightly from the original, for example 0.5 becomes 127 or 128 out of 255 and reads back
		// as about 0.498 or 0.502.
		PreviousColor = PrimeiraImagem.color;
		PrimeiraImagem.color = ColorPress;
	}
			//Unpress
	public void UnpressSprite(){
		// Color32.Equals compares the four bytes exactly. Only a saved 0,0,0,0 counts as unsaved,
		// but an image that really was transparent black when pressed also falls back to
		// ColorUnpress.
		if (PreviousColor.Equals (NonColor32)) {
			PrimeiraImagem.color = ColorUnpress;
		} else {
			PrimeiraImagem.color = PreviousColor;
		}
	}
		//Select
	public void SelectSprite(){
		PrimeiraImagem.color = ColorSelect;
	}
		//Unselect
	public void UnselectSprite(){
		PrimeiraImagem.color = ColorUnselect;
	}

	//Troca de Imagem
		//Press
	public void PressSpriteAndImage(){
		// Sprite is a reference type, so this remembers which asset was shown rather than copying
		// it.
		PreviousImage = PrimeiraImagem.sprite;
		PrimeiraImagem.sprite = ImagePress;
	}
		//Unpress
	public void UnpressSpriteAndImage(){
		// Unity's overloaded == also reports a destroyed sprite as null, so that case falls back
		// to ImageUnpress too.
		if (PreviousImage == null) {
			PrimeiraImagem.sprite = ImageUnpress;
		} else {
			PrimeiraImagem.sprite = PreviousImage;
		}
	}
		//Select
	public void SelectSpriteAndImage(){
		PrimeiraImagem.sprite = ImageSelect;
	}
		//Unselect
	public void UnselectSpriteAndImage(){
		PrimeiraImagem.sprite = ImageUnselect;
	}


	//Texto puro
		//Press
	public void PressSizeText(){
		PreviousColorTxt = Texto.color;
		// Colour and scale are saved together. UnpressSizeText decides on the colour alone, so the
		// scale is restored from here only when the colour test picks the saved branch.
		PreviousTextoSize = Texto.transform.localScale;
		Texto.color = ColorPressTxt;
		Texto.transform.localScale = TamanhoDoTextoSelecionado;
	}
		//Unpress
	public void UnpressSizeText(){
		// Color.Equals compares the float channels exactly, with no tolerance, so only a saved (0,
		// 0, 0, 0) takes the fallback branch.
		if (PreviousColorTxt.Equals (NonColor)) {
			Texto.color = ColorUnpressTxt;
			Texto.transform.localScale = TamanhoDoTextoNaoSelecionado;
		} else {
			Texto.color = PreviousColorTxt;
			Texto.transform.localScale = PreviousTextoSize;
		}
	}
		//Select
	public void SelectSizeText(){
		Texto.color = ColorSelectTxt;
		Texto.transform.localScale = TamanhoDoTextoSelecionado;
	}
		//Unselect
	public void UnselectSizeText(){
		Texto.color = ColorUnselectTxt;
		Texto.transform.localScale = TamanhoDoTextoNaoSelecionado;
	}

	//Sprite e Texto - 1 Sprite
		//Press
	public void PressSizeTextAndSprite(){
		PreviousColor = PrimeiraImagem.color;
		PrimeiraImagem.color = ColorPress;
		PreviousColorTxt = Texto.color;
		PreviousTextoSize = Texto.transform.localScale;
		Texto.color = ColorPressTxt;
		Texto.transform.localScale = TamanhoDoTextoSelecionado;
	}
		//Unpress
	public void UnpressSizeTextAndSprite(){
		// The test looks only at the text colour. After PressSizeText alone, PreviousColor still
		// holds its all-zero start value, and the else branch writes that value to PrimeiraImagem.
		if (PreviousColorTxt.Equals (NonColor)) {
			Texto.color = ColorUnpressTxt;
			Texto.transform.localScale = TamanhoDoTextoNaoSelecionado;
			PrimeiraImagem.color = ColorUnpress;
		} else {
			Texto.color = PreviousColorTxt;
			Texto.transform.localScale = PreviousTextoSize;
			PrimeiraImagem.color = PreviousColor;
		}
	}
		//Neutral
	public void NeutralSizeTextAndSprite(){
		// Forces the unpressed look without reading or changing any Previous field.
		Texto.color = ColorUnpressTxt;
		Texto.transform.localScale = TamanhoDoTextoNaoSelecionado;
		PrimeiraImagem.color = ColorUnpress;
	}
		//Last Select
	public void LastSelectSizeTextAndSprite(){
		// Mixes states: the unpressed text colour, the selected text scale and the unselected
		// sprite colour.
		Texto.color = ColorUnpressTxt;
		Texto.transform.localScale = TamanhoDoTextoSelecionado;
		PrimeiraImagem.color = ColorUnselect;
	}
		//Select
	public void SelectSizeTextAndSprite(){
		Texto.color = ColorSelectTxt;
		Texto.transform.localScale = TamanhoDoTextoSelecionado;
		PrimeiraImagem.color = ColorSelect;
	}
		//Unselect
	public void UnselectSizeTextAndSprite(){
		Texto.color = ColorUnselectTxt;
		Texto.transform.localScale = TamanhoDoTextoNaoSelecionado;
		PrimeiraImagem.color = ColorUnselect;
	}

	//Sprite e Texto - 1 Sprite
		//Press
	public void PressTextAndSprite(){
		PreviousColor = PrimeiraImagem.color;
		PrimeiraImagem.color = ColorPress;
		PreviousColorTxt = Texto.color;
		Texto.color = ColorPressTxt;
	}
		//Unpress
	public void UnpressTextAndSprite(){
		// Scale is left untouched here because this group neither saves nor sets it.
		if (PreviousColorTxt.Equals (NonColor)) {
			Texto.color = ColorUnpressTxt;
			PrimeiraImagem.color = ColorUnpress;
		} else {
			Texto.color = PreviousColorTxt;
			PrimeiraImagem.color = PreviousColor;
		}
	}
		//Select
	public void SelectTextAndSprite(){
		Texto.color = ColorSelectTxt;
		PrimeiraImagem.color = ColorSelect;
	}
		//Unselect
	public void UnselectTextAndSprite(){
		Texto.color = ColorUnselectTxt;
		PrimeiraImagem.color = ColorUnselect;
	}

	//Sprite e Texto - 2 Textos
		//Press
	public void Press2TextAndSprite(){
		PreviousColor = PrimeiraImagem.color;
		PrimeiraImagem.color = ColorPress;
		PreviousColorTxt = Texto.color;
		Texto.color = ColorPressTxt;
		// SegundoTexto shares Texto's press colour, but its own colour is never saved. Every other
		// method of this group sets it to ColorUnpressTxt, even when restoring.
		SegundoTexto.color = ColorPressTxt;
	}
		//Unpress
	public void Unpress2TextAndSprite(){
		if (PreviousColorTxt.Equals (NonColor)) {
			Texto.color = ColorUnpressTxt;
			SegundoTexto.color = ColorUnpressTxt;
			PrimeiraImagem.color = ColorUnpress;
		} else {
			Texto.color = PreviousColorTxt;
			SegundoTexto.color = ColorUnpressTxt;
			PrimeiraImagem.color = PreviousColor;
		}
	}
		//Select
	public void Select2TextAndSprite(){
		Texto.color = ColorSelectTxt;
		SegundoTexto.color = ColorUnpressTxt;
		PrimeiraImagem.color = ColorSelect;
	}
		//Unselect
	public void Unselect2TextAndSprite(){
		Texto.color = ColorUnselectTxt;
		SegundoTexto.color = ColorUnpressTxt;
		PrimeiraImagem.color = ColorUnselect;
	}

	//Sprite e Texto - 2 Sprites
		//Press
	public void PressTextAnd2Sprite(){
		PreviousColor = PrimeiraImagem.color;
		PrimeiraImagem.color = ColorPress;
		// PreviousSegundaColor is saved here but restored only when the text-colour test in
		// UnpressTextAnd2Sprite takes the saved branch.
		PreviousSegundaColor = SegundaImagem.color;
		SegundaImagem.color = SegundaColorPress;
		PreviousColorTxt = Texto.color;
		Texto.color = ColorPressTxt;
	}
		//Unpress
	public void UnpressTextAnd2Sprite(){
		if (PreviousColorTxt.Equals (NonColor)) {
			Texto.color = ColorUnpressTxt;
			PrimeiraImagem.color = ColorUnpress;
			SegundaImagem.color = SegundaColorUnpress;
		} else {
			Texto.color = PreviousColorTxt;
			PrimeiraImagem.color = PreviousColor;
			SegundaImagem.color = PreviousSegundaColor;
		}
	}
		//Select
	public void SelectTextAnd2Sprite(){
		Texto.color = ColorSelectTxt;
		PrimeiraImagem.color = ColorSelect;
		SegundaImagem.color = SegundaColorSelect;
	}
		//Unselect
	public void UnselectTextAnd2Sprite(){
		Texto.color = ColorUnselectTxt;
		PrimeiraImagem.color = ColorUnselect;
		SegundaImagem.color = SegundaColorUnselect;
	}

	//Sprite e Texto - 3 Sprites
		//Press
	public void PressTextAnd3Sprite(){
		PreviousColor = PrimeiraImagem.color;
		PrimeiraImagem.color = ColorPress;
		PreviousSegundaColor = SegundaImagem.color;
		SegundaImagem.color = SegundaColorPress;
		// TerceiraImagem's colour isn't saved. On restore it gets PreviousSegundaColor, which was
		// read from SegundaImagem, so both end up the same colour.
		TerceiraImagem.color = SegundaColorPress;
		PreviousColorTxt = Texto.color;
		Texto.color = ColorPressTxt;
	}
		//Unpress
	public void UnpressTextAnd3Sprite(){
		if (PreviousColorTxt.Equals (NonColor)) {
			Texto.color = ColorUnpressTxt;
			PrimeiraImagem.color = ColorUnpress;
			SegundaImagem.color = SegundaColorUnpress;
			TerceiraImagem.color = SegundaColorUnpress;
		} else {
			Texto.color = PreviousColorTxt;
			PrimeiraImagem.color = PreviousColor;
			SegundaImagem.color = PreviousSegundaColor;
			TerceiraImagem.color = PreviousSegundaColor;
		}
	}
		//Select
	public void SelectTextAnd3Sprite(){
		Texto.color = ColorSelectTxt;
		PrimeiraImagem.color = ColorSelect;
		SegundaImagem.color = SegundaColorSelect;
		TerceiraImagem.color = SegundaColorSelect;
	}
		//Unselect
	public void UnselectTextAnd3Sprite(){
		Texto.color = ColorUnselectTxt;
		PrimeiraImagem.color = ColorUnselect;
		SegundaImagem.color = SegundaColorUnselect;
		TerceiraImagem.color = SegundaColorUnselect;
	}

	//Sprite e Texto - 4 Sprites
		//Press
	public void PressTextAnd4Sprite(){
		PreviousColor = PrimeiraImagem.color;
		PrimeiraImagem.color = ColorPress;
		PreviousSegundaColor = SegundaImagem.color;
		SegundaImagem.color = SegundaColorPress;
		TerceiraImagem.color = SegundaColorPress;
		// PreviousTerceiraColor is read from QuartaImagem, the only renderer in this group whose
		// colour maps to that field.
		PreviousTerceiraColor = QuartaImagem.color;
		QuartaImagem.color = TerceiraColorPress;
		PreviousColorTxt = Texto.color;
		Texto.color = ColorPressTxt;
	}
		//Unpress
	public void UnpressTextAnd4Sprite(){
		if (PreviousColorTxt.Equals (NonColor)) {
			Texto.color = ColorUnpressTxt;
			PrimeiraImagem.color = ColorUnpress;
			SegundaImagem.color = SegundaColorUnpress;
			TerceiraImagem.color = SegundaColorUnpress;
			QuartaImagem.color = TerceiraColorUnpress;
		} else {
			Texto.color = PreviousColorTxt;
			PrimeiraImagem.color = PreviousColor;
			SegundaImagem.color = PreviousSegundaColor;
			TerceiraImagem.color = PreviousSegundaColor;
			QuartaImagem.color = PreviousTerceiraColor;
		}
	}
		//Select
	public void SelectTextAnd4Sprite(){
		Texto.color = ColorSelectTxt;
		PrimeiraImagem.color = ColorSelect;
		SegundaImagem.color = SegundaColorSelect;
		TerceiraImagem.color = SegundaColorSelect;
		QuartaImagem.color = TerceiraColorSelect;
	}
		//Unselect
	public void UnselectTextAnd4Sprite(){
		Texto.color = ColorUnselectTxt;
		PrimeiraImagem.color = ColorUnselect;
		SegundaImagem.color = SegundaColorUnselect;
		TerceiraImagem.color = SegundaColorUnselect;
		QuartaImagem.color = TerceiraColorUnselect;
	}

	//2 Sprites
		//Press
	public void Press2Sprite(){
		PreviousColor = PrimeiraImagem.color;
		PrimeiraImagem.color = ColorPress;
		PreviousSegundaColor = SegundaImagem.color;
		SegundaImagem.color = SegundaColorPress;
	}

		//Unpress
	public void Unpress2Sprite(){
		// The branch is decided by PreviousColor alone. PreviousSegundaColor may still hold a
		// value from an older Press of another group, or zero if no Press saved it.
		if (PreviousColor.Equals (NonColor32)) {
			PrimeiraImagem.color = ColorUnpress;
			SegundaImagem.color = SegundaColorUnpress;
		} else {
			PrimeiraImagem.color = PreviousColor;
			SegundaImagem.color = PreviousSegundaColor;
		}
	}
		//Select
	public void Select2Sprite(){
		PrimeiraImagem.color = ColorSelect;
		SegundaImagem.color = SegundaColorSelect;
	}
		//Unselect
	public void Unselect2Sprite(){
		PrimeiraImagem.color = ColorUnselect;
		SegundaImagem.color = SegundaColorUnselect;
	}

	//4 Sprites
		//Press
	public void Press4Sprite(){
		PreviousColor = PrimeiraImagem.color;
		PrimeiraImagem.color = ColorPress;
		PreviousSegundaColor = SegundaImagem.color;
		SegundaImagem.color = SegundaColorPress;
		// TerceiraImagem's colour is not saved. Unpress4Sprite gives it PreviousTerceiraColor,
		// taken from QuartaImagem on the next lines, so both renderers share that colour after a
		// restore.
		TerceiraImagem.color = TerceiraColorPress;
		PreviousTerceiraColor = QuartaImagem.color;
		QuartaImagem.color = TerceiraColorPress;
	}
		//Unpress
	public void Unpress4Sprite(){
		// Same rule as Unpress2Sprite: only PreviousColor is tested, and the other two saved
		// colours are used as they stand.
		if (PreviousColor.Equals (NonColor32)) {
			PrimeiraImagem.color = ColorUnpress;
			SegundaImagem.color = SegundaColorUnpress;
			TerceiraImagem.color = TerceiraColorUnpress;
			QuartaImagem.color = TerceiraColorUnpress;
		} else {
			PrimeiraImagem.color = PreviousColor;
			SegundaImagem.color = PreviousSegundaColor;
			TerceiraImagem.color = PreviousTerceiraColor;
			QuartaImagem.color = PreviousTerceiraColor;
		}
	}
		//Select
	public void Select4Sprite(){
		PrimeiraImagem.color = ColorSelect;
		SegundaImagem.color = SegundaColorSelect;
		TerceiraImagem.color = TerceiraColorSelect;
		QuartaImagem.color = TerceiraColorSelect;
	}
		//Unselect
	public void Unselect4Sprite(){
		// Writes configured colours only and leaves the Previous fields alone. A later Unpress
		// therefore brings back the look saved by the last Press, not the unselected one.
		PrimeiraImagem.color = ColorUnselect;
		SegundaImagem.color = SegundaColorUnselect;
		TerceiraImagem.color = TerceiraColorUnselect;
		QuartaImagem.color = TerceiraColorUnselect;
	}
}
