/// <summary>
/// Lists the seven menu button kinds, whose order sets each button's place in f_Menu, and the
/// language choices.
/// </summary>
public static class C_Enums {

		public enum ButtonType { ePlay, eSound, eRate, eBack, eMoney, eOBTAVEL, eMenu }

		public enum Local { none, English, Russian }
}
