/// <summary>
/// Values shared by the scripts: the mode in play and the live counts that keep the spawners under
/// their caps.
/// </summary>
public static class Global_var
{
	// 0 normal, 1 dificil
	public static int modo_dificil;

	//OBJETOS VIVOS EN LA PARTIDA
	public static int total_nubes_arriba;
	public static int total_nubes_abajo;
	public static int total_minas;
	public static int total_latas_gasofa;
	public static int total_items_reparacion;
	public static int total_potenciador;
	public static int total_packs_dinero;
}
