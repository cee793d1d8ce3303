/*
 * Keeps the game's saved progress in PlayerPrefs and holds static lookup tables of text and
 * numbers for the rest of the game, in Spanish when the stored GEO value is 0 and in English
 * otherwise. Start wipes old saves that lack a VERSION key, seeds defaults through LOAD_BD,
 * computes the bonus multiplier and passive income in changebonus, then fills the card,
 * achievement and investment tables. The static arrays and the varS fields are shared state that
 * other scripts read through the getters here. Update starts a coroutine that writes the score and
 * ENCHUFE count back about once a second, and reset clears a run while keeping gems, tickets and
 * lifetime totals.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


using Soomla;
using Soomla.Store;
using UnityScript.Lang;

[System.Serializable]
public class BD : MonoBehaviour {
	
	/// <summary>
	/// Guard for the autosave coroutine: Update starts a new save only while this is true, so at
	/// most one salvar_f is waiting at any time.
	/// </summary>
	public bool salvar = true;

	/// <summary>
	/// Five parallel tables for the event cards, all indexed by card number 0–17 and filled by
	/// Llenar_cartas: first title line, second title line, description, integer X value and integer
	/// S value.
	/// </summary>
	public static Array cartas1 = new Array();
	public static Array cartas2 = new Array();
	public static Array cartas3 = new Array();
	public static Array cartas4 = new Array();
	public static Array cartas5 = new Array();

	/// <summary>
	/// Parallel tables for investments 0–20 filled by Llenar_invest: name, then two float values.
	/// Only entry 1 gets non-zero numbers; the cost and income maths live in I_Coste and I_Valor
	/// instead.
	/// </summary>
	public static Array invest1 = new Array();
	public static Array invest2 = new Array();
	public static Array invest3 = new Array();
	public static Array invest4 = new Array();

	/// <summary>
	/// Achievement texts indexed 1–20: logros1 holds the goal description and logros2 the title;
	/// index 0 is not written.
	/// </summary>
	public static Array logros1 =new Array();
	public static Array logros2 =new Array();

	/// <summary>
	/// Holds the index of the last card whose first title was read through getnombre1; -1 until
	/// that happens.
	/// </summary>
	public static int eventocargado=-1;

	/// <summary>
	/// Gate for LOAD_IDIOM and GET_IDIOM: the language table is filled only while this is false.
	/// </summary>
	public static bool cargaidiomas;
	public static Array Idiomas=new Array();


	/// <summary>
	/// Scratch copy of the stored GEO value, used by Start to carry it across
	/// PlayerPrefs.DeleteAll.
	/// </summary>
	public int geo=0;

	public void Start () {
		// Runs only when no VERSION key is stored (GetInt returns 0 for a missing key, so the
		// second test is then always true). Every saved value is wiped except GEO, which is read
		// first and written back, so the language choice survives.
		if (!PlayerPrefs.HasKey("VERSION")&&PlayerPrefs.GetInt("VERSION")!=1){
			geo = PlayerPrefs.GetInt("GEO");
			PlayerPrefs.DeleteAll();	
			PlayerPrefs.SetInt("GEO",geo);
			PlayerPrefs.SetInt("VERSION",1);
			// Medals 1–20 are reset to 0 here because DeleteAll removed them and LOAD_BD seeds
			// them only when SCORE is also missing.
			for (int i=1;i<=20;i++){
				PlayerPrefs.SetInt("MEDALLA_"+i,0);
				}
			// The gem balance comes from the Soomla store inventory, not from PlayerPrefs, so it
			// is copied back into the freshly wiped prefs.
			PlayerPrefs.SetInt("gema",StoreInventory.GetItemBalance("gema"));
			Debug.Log("gema:" +StoreInventory.GetItemBalance("gema"));
			
		}
		// Order matters: LOAD_BD must seed missing keys before changebonus reads ITEMS_11–13,
		// FINAL and NIVEL_INVEST_1–20 to compute the multiplier and passive income.
		LOAD_BD();
		changebonus(true);
		cargacartas();
		cargalogros();
		cargainvest();
	}
	
	
	/// <summary>
	/// Fills all 18 card slots through Llenar_cartas with the Spanish set when GEO is 0 and the
	/// English set otherwise. The last two numbers of each call become the card's X and S values,
	/// read back by getvalor_X, getvalor_S and related getters.
	/// </summary>
	public static void cargacartas(){
		if(PlayerPrefs.GetInt("GEO")==0){
			Llenar_cartas(0, "PARTIDO DE","LA SELECCIÓN","Aumenta el valor de tu firma",10,30);
			Llenar_cartas(1, "SUBASTA","PÚBLICA","Aumenta el valor de tu firma",25,20);
			Llenar_cartas(2, "CORTINA DE","HUMO","Aumenta el valor de tu firma",50,10);
			Llenar_cartas(3, "VISITA","DEL PAPA","¡Tu inversión aumenta!",2,90);
			Llenar_cartas(4, "MITIN","EN TU CIUDAD","Tu inversión aumenta!",5,60);
			Llenar_cartas(5, "Juez RUTH","inhabilitado!","Tu inversión aumenta!",10,30);
			Llenar_cartas(6, "HACIENDA","TE SIGUE","Pacta un Unfollow",35,0);
			Llenar_cartas(7, "Aparcas"," en el carril bus","\'Multita y bronquita\'",20,0);
			Llenar_cartas(8, "CONFETI  para ","TODOS!","Lanzas confeti;hecho con billetes;en tu ascenso",50,0);
			Llenar_cartas(9, "AUDITORÍA","FISCAL","Tu inversión disminuye!",2,40);
			Llenar_cartas(10, "El periodista Gonzo","te acosa","Tu inversión disiminuye!",3,100);
			Llenar_cartas(11, "Cena con vip"," tu invitas!( NO VA)","Pagas la cena a cambio favores",3,2);
			Llenar_cartas(12, "Me puedes enchufar","un anuncio en tu móvil?","Muestra un anuncio;y te regalamos unas;GEMAS GRATIS",1,30);
			Llenar_cartas(13, "¡¡¡GEMAS GRATIS","GRATIS, GRATIS!!!","Muestra un anuncio;y te regalamos unas;GEMAS GRATIS",1,30);
			Llenar_cartas(14, "Relaxing cup of"," cafe con leche","Muestra un anuncio;y te regalamos unas;GEMAS GRATIS",1,30);
			Llenar_cartas(15, "¿Cuántas GEMAS","vale tu tiempo?","Muestra un anuncio;y te regalamos unas;GEMAS GRATIS",2,30);
			Llenar_cartas(16, "¿Sabías que los malos","también descansan?","Muestra un anuncio;y te regalamos unas;GEMAS GRATIS",2,30);
			Llenar_cartas(17, "¿Quieres ver un","anuncio en diferido?","Muestra un anuncio;y te regalamos unas;GEMAS GRATIS",2,30);
		}else{
			Llenar_cartas(0, "SMOKE SCREEN","","Increase your signature value",10,30);
			Llenar_cartas(1, "SMOKE SCREEN","","Increase your signature value",25,20);
			Llenar_cartas(2, "SMOKE SCREEN","","Increase your signature value",50,10);
			Llenar_cartas(3, "RALLY","IN YOUR CITY","Your investment rises!",2,90);
			Llenar_cartas(4, "RALLY","IN YOUR CITY","Your investment rises!",5,60);
			Llenar_cartas(5, "THE JUDGE","TAKES A VACATION!","Your investment rises!",10,30);
			Llenar_cartas(6, "TAX COLLECTOR","FOLLOWS YOU","Bribing to get Unfollowed",35,0);
			Llenar_cartas(7, "FNE","FOR DRUNKENNESS","Use your green,;memory suppressor\'",20,0);
			Llenar_cartas(8, "TAX COLLECTOR","FOLLOWS YOU","Bribing to get Unfollowed",50,0);
			Llenar_cartas(9, "LEGAL","AUDIT","Your investment falls!",2,40);
			Llenar_cartas(10, "JOURNALIST","HARASSMENT","Your investment falls!",3,100);
			Llenar_cartas(11, "Cena con vip"," tu invitas!( NO VA)","Pagas la cena a cambio favores",3,2);
			Llenar_cartas(12, "FREE GEMS!","FREE! FREE!","Enable an Ad and; you will receive; FREE GEMS",1,30);
			Llenar_cartas(13, "Bad guys also","need to rest","Enable an Ad and; you will receive; FREE GEMS",1,30);
			Llenar_cartas(14, "How many GEMS","worth your time?","Enable an Ad and; you will receive; FREE GEMS",1,30);
			Llenar_cartas(15, "FREE GEMS!","FREE! FREE!","Enable an Ad and; you will receive; FREE GEMS",1,30);
			Llenar_cartas(16, "Bad guys also","need to rest","Enable an Ad and; you will receive; FREE GEMS",1,30);
			Llenar_cartas(17, "How many GEMS","worth your time?","Enable an Ad and; you will receive; FREE GEMS",1,30);

		}
	}
	
	
	//////////////////////////////////////////////////          DEVUELVE IDIOMAS
	
	
	public static void LOAD_IDIOM(){
		
		// The whole body is skipped once cargaidiomas is true; GET_IDIOM uses the same test before
		// reading the table.
		if (!(cargaidiomas)){
		// Spanish strings for GEO 0, English for any other value. Indices are assigned out of
		// order in places (37–39 come before 15), which is harmless because each entry is written
		// by index.
		if(PlayerPrefs.GetInt("GEO")==0){

			Idiomas[0]="MEJORAS";
			Idiomas[1]= "TIENDA";
			Idiomas[2]= "AJUSTES";
			Idiomas[3]= "OFICINA";
			Idiomas[4]= "INVERSION";
			Idiomas[5]= "RULETA";
			Idiomas[6]= "STATS";
			Idiomas[7]= "VOLVER";
			Idiomas[8]= "MENÚ";
			Idiomas[9]= "ESTADÍSTICAS";
			Idiomas[10]="Firmas:";
			Idiomas[11]="Sobres abiertos:";
			Idiomas[12]="Maletines abiertos:";
			Idiomas[13]="Enchufes cazados:";
			Idiomas[14]="Segundo de oro:";

			Idiomas[37]="En juego:";
			Idiomas[38]="Total jugado:";
			Idiomas[39]="Finalizados:";

			Idiomas[15]="Comprar";
			Idiomas[16]="Comprar por";
			Idiomas[17]="150 GEMAS por 4.49";
			Idiomas[18]="250 GEMAS por 6.99";
			Idiomas[19]="500 GEMAS por 11.99";
			Idiomas[20]="1000 GEMAS por 19.99";
			Idiomas[21]="5 TICKET de RULETA por 50 GEMAS";
			Idiomas[22]="EN USO";
			Idiomas[23]="ACTIVAR";
			Idiomas[24]="MÚSICA";
			Idiomas[25]="CRÉDITOS";
			Idiomas[26]="RESET JUEGO";
			
			Idiomas[27]="BIENVENIDO/A";
			Idiomas[28]="¿Cuánto tardarás en ser";
			Idiomas[29]="MILLONARIO?";
			Idiomas[30]="Toca la pantalla para";
			Idiomas[31]="firmar contratos y";
			Idiomas[32]="ganar dinero.";
			
			Idiomas[33]="Tu primer reto";
			Idiomas[34]="EVENTO FINAL";
			Idiomas[35]="¡Últimas 1.000 firmas para ser";
			Idiomas[36]="MILLONARIO!";
			

			
			Idiomas[40]="FINAL";
			Idiomas[41]="¡Pásate el juego!";
			Idiomas[42]="Consigue el final";
			Idiomas[43]="Acaba en menos de";
			
			Idiomas[44]="¿DECEPCIONADO?";
			Idiomas[45]="¿Creías que te irías";
			Idiomas[46]="Si acabas antes de:";
			Idiomas[47]="¡VERÁS OTRO FINAL!";
			
			
			Idiomas[48]="Firma";
			Idiomas[49]="Haz";
			Idiomas[50]="Abre";
			Idiomas[51]="Sube al N.";
			Idiomas[52]="Juega";
			Idiomas[53]="contratos";
			Idiomas[54]="inversiones";
			Idiomas[55]="sobres";
			Idiomas[56]="de mejora";
			Idiomas[57]="vez a la ruleta";
			Idiomas[58]="de rositas?";
			Idiomas[59]="¡firma 50 contratos";
			Idiomas[60]="y recibe tu recompensa!";
			
			
			
			
			
			
			Idiomas[61]="CONSEJO";
			Idiomas[62]="Mejora tu bolígrafo";
			Idiomas[63]="para que tus firmas";
			Idiomas[64]="tengan más valor.";
			
			
			Idiomas[65]="Compra influencias para";
			Idiomas[66]="ganar dinero sin";
			Idiomas[67]="necesidad de firmar.";
			
			Idiomas[68]="Empezarás desde el principio; sin mejoras ni inversiones,;manteniendo tus gemas y tickets.;¿Estás seguro?";
			Idiomas[69]="GEMAS";
			Idiomas[70]="FIRMAS";
			
			Idiomas[71]="GIRAR";
			Idiomas[72]="COMPRAR TICKET";
			Idiomas[73]="PARAR";
			
			Idiomas[74]="CAMBIAR IDIOMA";
			Idiomas[75]="segundo";
			Idiomas[76]="EVADIR";
			Idiomas[77]="NUEVO RETO";
			Idiomas[78]="¡FELICIDADES!";
			Idiomas[79]="COMPARTIR";
			Idiomas[80]="EMPEZAR";
			Idiomas[81]="GEMAS GRATIS";
			Idiomas[82]="Total";
			Idiomas[83]="por segundo";
			Idiomas[84]="NUEVO ITEM";
			Idiomas[85]="VALORANOS";
			Idiomas[86]="¿SALIR?";
			Idiomas[87]="LOGROS";
			Idiomas[88]="COMPLETADO";
			Idiomas[89]="BLOQUEADO"; //BLOCKED
			

			//GEO=0 españa
		}else{

			// English branch; it fills the same index set 0–89 as the Spanish branch, so GET_IDIOM
			// can read any index in that range whichever language is loaded.
			Idiomas[0]="UPGRADES";
			Idiomas[1]="STORE";
			Idiomas[2]="SETTINGS";
			Idiomas[3]="OFFICE";
			Idiomas[4]="INVESTMENTS";
			Idiomas[5]="WHEEL OF FORTUNE";
			Idiomas[6]="STATS";
			Idiomas[7]= "BACK";
			Idiomas[8]= "MENU";
			Idiomas[9]= "STATS";
			Idiomas[10]="Signatures:";
			Idiomas[11]="Opened letters:";
			Idiomas[12]="Opened briefcases:";
			Idiomas[13]="Plugs hunted:";
			Idiomas[14]="Golden sencond:";
			
			Idiomas[15]="Buy";
			Idiomas[16]="Buy for";
			Idiomas[17]="150 GEMS por 4.49";
			Idiomas[18]="250 GEMS por 6.99";
			Idiomas[19]="500 GEMS por 11.99";
			Idiomas[20]="1000 GEMS por 19.99";
			Idiomas[21]="5 TICKET de RULETA por 50 GEMAS";
			Idiomas[22]="IN USE";
			Idiomas[23]="ACTIVATE";
			Idiomas[24]="MUSIC";
			Idiomas[25]="CREDITS";
			Idiomas[26]="RESET GAME";
			
			Idiomas[27]="WELCOME!";
			Idiomas[28]="How long before you become";
			Idiomas[29]="a BILLIONAIRE?";
			Idiomas[30]="Tap the screen to";
			Idiomas[31]="sign contracts and";
			Idiomas[32]="make money!";
			
			Idiomas[33]="Your first challenge:";
			Idiomas[34]="FINAL EVENT";
			Idiomas[35]="1.000 signatures left to become";
			Idiomas[36]="a BILLIONAIRE!";
			
			Idiomas[37]="Playing:";
			Idiomas[38]="Total playing:";
			Idiomas[39]="Finished:";
			
			Idiomas[40]="FINAL";
			Idiomas[41]="Finish the game!";
			Idiomas[42]="Get the Ending";
			Idiomas[43]="Finish it in less than";
			
			Idiomas[44]="¿DISAPPOINTING?";
			Idiomas[45]="You thought you'd go";
			Idiomas[46]="If you finish in less than:";
			Idiomas[47]="YOU'LL SEE OTHER END!";
			
			Idiomas[48]="Sign";
			Idiomas[49]="Do";
			Idiomas[50]="Open";
			Idiomas[51]="Go up to N.";
			Idiomas[52]="Play";
			Idiomas[53]="contracts";
			Idiomas[54]="investments";
			Idiomas[55]="letters";
			Idiomas[56]="of upgrades";
			Idiomas[57]="times a wheel of fortune";
			Idiomas[58]="scot-free?";
			Idiomas[59]="¡sign 50 contracts";
			Idiomas[60]="and get your reward!";
			
			Idiomas[61]="ADVICE";
			Idiomas[62]="Upgrade your pen";
			Idiomas[63]="so that your signatures";
			Idiomas[64]="have more value.";
			
			Idiomas[65]="Buy influences to";
			Idiomas[66]="make money without";
			Idiomas[67]="the need to sign.";
			Idiomas[68]="You will start from the beginning; without upgrades or investments,;keeping your gems and tickets.; Are you sure?";
			Idiomas[69]="GEMS";
			Idiomas[70]="SIGNATURES";
			
			Idiomas[71]="SPIN";
			Idiomas[72]="BUY TICKET";
			Idiomas[73]="STOP";
			
			Idiomas[74]="CHANGE LANGUAGE";
			Idiomas[75]="second";
			Idiomas[76]="EVADE";
			Idiomas[77]="NEW CHALLENGE";
			Idiomas[78]="CONGRATULATIONS!";
			Idiomas[79]="SHARE";
			Idiomas[80]="RESTART";
			Idiomas[81]="FREE GEMS";
			Idiomas[82]="Total";
			Idiomas[83]="per second";
			Idiomas[84]="NEW ITEM";
			Idiomas[85]="REVIEW";
			Idiomas[86]="EXIT?";
			Idiomas[87]="ACHIEVEMENTS";
			Idiomas[88]="COMPLETED";
			Idiomas[89]="BLOCKED";
			
		}
		}
	}
	
	//////////////////////////////////////////////////          DEVUELVE la Base  de datos
	
	public static void LOAD_BD(){
		// LOAD_BD~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
		if (!PlayerPrefs.HasKey("SCORE")){
			// First-run defaults, written only when no SCORE key exists. Sound and SFX start on,
			// ENCHUFE starts at 5, and every counter, timer, level and stat starts at zero.
			PlayerPrefs.SetInt("TWITTER",0);
			PlayerPrefs.SetInt("CONSEJO",0);
			PlayerPrefs.SetInt("Sonido",1);
			PlayerPrefs.SetInt("SFX",1);
			PlayerPrefs.SetInt("AVISO_FINAL_NUEVO",0);
			PlayerPrefs.SetFloat("SCORE",0);
			PlayerPrefs.SetInt("LOGROS",0);
			PlayerPrefs.SetInt("INV_LOGROS",0);
			PlayerPrefs.SetInt("P_LOGROS",0);
			
			PlayerPrefs.SetInt("TIMER",0);
			PlayerPrefs.SetInt("ACABA",0);
			PlayerPrefs.SetInt("FINAL",0);
			PlayerPrefs.SetInt("FINAL_VIEW",0);
			PlayerPrefs.SetInt("TOTAL_TIMER",0);
			
			PlayerPrefs.SetInt("ENCHUFE",5);
			PlayerPrefs.SetInt("TICKET",0);
			
			PlayerPrefs.SetInt("TUTO_1",0);
			
			PlayerPrefs.SetInt("NIVEL_PRIMARY",0);
			// Medals and investment levels are both keyed 1–20, matching the loop in changebonus
			// and the achievement numbering.
			for (int i=1;i<=20;i++){
				PlayerPrefs.SetInt("MEDALLA_"+i,0);
				PlayerPrefs.SetInt("NIVEL_INVEST_"+i,0);
			}
			
			// Items 01–09 start owned (1), while the three bonus items 11–13 and their C_
			// counterparts start at 0.
			PlayerPrefs.SetInt("ITEMS_01",1);
			PlayerPrefs.SetInt("ITEMS_02",1);
			PlayerPrefs.SetInt("ITEMS_03",1);
			PlayerPrefs.SetInt("ITEMS_04",1);
			PlayerPrefs.SetInt("ITEMS_05",1);
			PlayerPrefs.SetInt("ITEMS_06",1);
			PlayerPrefs.SetInt("ITEMS_07",1);
			PlayerPrefs.SetInt("ITEMS_08",1);
			PlayerPrefs.SetInt("ITEMS_09",1);
			
			PlayerPrefs.SetInt("ITEMS_11",0);
			PlayerPrefs.SetInt("ITEMS_12",0);
			PlayerPrefs.SetInt("ITEMS_13",0);
			
			PlayerPrefs.SetInt("ITEMS_C_11",0);
			PlayerPrefs.SetInt("ITEMS_C_12",0);
			PlayerPrefs.SetInt("ITEMS_C_13",0);
			
			
			
			PlayerPrefs.SetInt("STATS_00",0);
			PlayerPrefs.SetInt("STATS_01",0);
			PlayerPrefs.SetInt("STATS_02",0);
			PlayerPrefs.SetInt("STATS_03",0);
			
			// STATS_04–08 are stored as floats while STATS_00–03 are ints; readers must use the
			// matching PlayerPrefs getter or they get the default 0.
			PlayerPrefs.SetFloat("STATS_04",0);
			PlayerPrefs.SetFloat("STATS_05",0);
			PlayerPrefs.SetFloat("STATS_06",0);
			PlayerPrefs.SetFloat("STATS_07",0);
			PlayerPrefs.SetFloat("STATS_08",0);
			
		}	
		// Repairs an existing save where item 01 reads 0 by restoring items 01–09 to 1. This also
		// runs after the first-run block, where it has no effect.
		if (PlayerPrefs.GetInt("ITEMS_01")==0){
			PlayerPrefs.SetInt("ITEMS_01",1);
			PlayerPrefs.SetInt("ITEMS_02",1);
			PlayerPrefs.SetInt("ITEMS_03",1);
			PlayerPrefs.SetInt("ITEMS_04",1);
			PlayerPrefs.SetInt("ITEMS_05",1);
			PlayerPrefs.SetInt("ITEMS_06",1);
			PlayerPrefs.SetInt("ITEMS_07",1);
			PlayerPrefs.SetInt("ITEMS_08",1);
			PlayerPrefs.SetInt("ITEMS_09",1);
		}
	
		
		// Copies the stored values into the shared varS fields so the rest of the game reads them
		// from memory instead of from PlayerPrefs.
		varS.ITEMS_01= PlayerPrefs.GetInt("ITEMS_01");
		varS.ITEMS_02= PlayerPrefs.GetInt("ITEMS_02");
		varS.ITEMS_03= PlayerPrefs.GetInt("ITEMS_03");
		varS.ITEMS_04= PlayerPrefs.GetInt("ITEMS_04");
		varS.ITEMS_05= PlayerPrefs.GetInt("ITEMS_05");
		varS.ITEMS_06= PlayerPrefs.GetInt("ITEMS_06");
		varS.ITEMS_07= PlayerPrefs.GetInt("ITEMS_07");
		varS.ITEMS_08= PlayerPrefs.GetInt("ITEMS_08");
		varS.ITEMS_09= PlayerPrefs.GetInt("ITEMS_09");
		
		varS.ITEMS_11= PlayerPrefs.GetInt("ITEMS_11");
		varS.ITEMS_12= PlayerPrefs.GetInt("ITEMS_12");
		varS.ITEMS_13= PlayerPrefs.GetInt("ITEMS_13");
		
		
		varS.SCORE = PlayerPrefs.GetFloat("SCORE");
		
		varS.ENCHUFE = PlayerPrefs.GetInt("ENCHUFE");
		varS.TICKET = PlayerPrefs.GetInt("TICKET");
		
		varS.NIVEL_PRIMARY = PlayerPrefs.GetInt("NIVEL_PRIMARY");
		
	}
	
	/// <summary>
	/// Returns the text for a language index, filling the table first while cargaidiomas is false.
	/// The cast assumes the slot holds a string; indices outside 0–89 were never written.
	/// </summary>
	public static string GET_IDIOM(int id){
		if (!(cargaidiomas)) LOAD_IDIOM();
		return (string)Idiomas[id];
	}
	
	/// <summary>
	/// Bonus percent is 5 per level of items 11, 12 and 13 plus 10 per finished game. Example:
	/// ITEMS_11 = 1, ITEMS_12 = 0, ITEMS_13 = 0, FINAL = 1 gives BONUS 15 and M_BONUS 15/100 + 1 =
	/// 1.15.
	/// </summary>
	public static void changebonus(bool recalcular){
		varS.BONUS=PlayerPrefs.GetInt("ITEMS_11")*5;
		varS.BONUS+=PlayerPrefs.GetInt("ITEMS_12")*5;
		varS.BONUS+=PlayerPrefs.GetInt("ITEMS_13")*5;
		varS.BONUS+=PlayerPrefs.GetInt("FINAL")*10;
		
		varS.M_BONUS= UnityBuiltins.parseFloat(varS.BONUS)/100+1;
		
		// With recalcular true the cached action and passive text values are reset to "0",
		// nivel_old is set to -1, and passive income is summed again from scratch.
		if (recalcular){
			varS.TX_N_ACT="0";
			varS.TX_N_ACT_TEMP="0";
			Mejora_boli.nivel_old=-1;
			
			varS.TX_N_PAS="0";
			varS.TX_N_PAS_TEMP="0";
			input_adapter.valor_pass=0;
			// Passive income is the sum over investments 1–20 of base value × owned level ×
			// multiplier. Example: only investment 1 at level 3 with M_BONUS 1.15 gives 6 × 3 ×
			// 1.15 = 20.7.
			for (int i=1;i<=20;i++){
				int f_numero =PlayerPrefs.GetInt("NIVEL_INVEST_"+i);
				float fa_valor =I_Valor(i);
				input_adapter.valor_pass=input_adapter.valor_pass+fa_valor*f_numero*varS.M_BONUS;
				}
			}
		
	}
	
	/// <summary>
	/// Turns a raw level number into one-decimal display text as (id + 10) / 10: id 0 gives "1.0",
	/// id 5 gives "1.5", id 25 gives "3.5".
	/// </summary>
	public static string nivel(float id){
		
		return (""+((id+10)/10).ToString("F1"));
		
	}
	
		/// <summary>
		/// Counts how many thousand-groups the value has, using the same base-1000 logarithm as
		/// Convertir_numero, and returns true once there are 8 or more, that is when |n| is at
		/// least 1000^8 = 1e24. For n = 0 the log is negative infinity, so the result is false.
		/// </summary>
		public static bool WINNER(float n){
		float num;
		num = Mathf.Floor(Mathf.Log(Mathf.Abs(n))/Mathf.Log(1000));
		if(num < 8)
				return false;
				return true;

		}
	
	
/// <summary>
/// Writes only the ENCHUFE count and the score from varS back to PlayerPrefs; every other key is
/// written where it changes.
/// </summary>
public  void SAVE_BD(){
	Debug.Log("SAVE");
	PlayerPrefs.SetInt("ENCHUFE",varS.ENCHUFE);
	PlayerPrefs.SetFloat("SCORE",(float)varS.SCORE);
}

////////// IN GAME RAPID RESET
	public static void reset(){
		PlayerPrefs.SetFloat("SCORE",0);
		
		PlayerPrefs.SetInt("CONSEJO",0);
		
		PlayerPrefs.SetInt("ITEMS_01",1);
		PlayerPrefs.SetInt("ITEMS_02",1);
		PlayerPrefs.SetInt("ITEMS_03",1);
		PlayerPrefs.SetInt("ITEMS_04",1);
		PlayerPrefs.SetInt("ITEMS_05",1);
		PlayerPrefs.SetInt("ITEMS_06",1);
		PlayerPrefs.SetInt("ITEMS_07",1);
		PlayerPrefs.SetInt("ITEMS_08",1);
		PlayerPrefs.SetInt("ITEMS_09",1);
		// The current run time is added to the lifetime total before TIMER is zeroed a few lines
		// below; swapping these steps would lose the run's seconds.
		PlayerPrefs.SetInt("TOTAL_TIMER",PlayerPrefs.GetInt("TOTAL_TIMER")+PlayerPrefs.GetInt("TIMER"));
		
		PlayerPrefs.SetInt("LOGROS",0);
		
		PlayerPrefs.SetInt("INV_LOGROS",0);
		PlayerPrefs.SetInt("P_LOGROS",0);
		
		
		PlayerPrefs.SetInt("TIMER",0);

		PlayerPrefs.SetInt("NIVEL_PRIMARY",0);
		for (int i=1;i<=20;i++){
				PlayerPrefs.SetInt("NIVEL_INVEST_"+i,0);
		}
		// Recomputes the bonus with all investment levels now 0, so passive income becomes 0;
		// LOAD_BD then copies the reset prefs into varS before the scene reset.
		changebonus(true);
		
		LOAD_BD();
		
		Escenario.resetall();
		
	}

    /// <summary>
    /// Clears the flag, waits one second, saves, then sets the flag again, so Update cannot start
    /// another save while one is pending. The result is roughly one save per second.
    /// </summary>
    public IEnumerator salvar_f(){
	
		salvar=false;
    	yield return new WaitForSeconds(1);
    	SAVE_BD();
		salvar=true;
	}
	
	
	public void Update () {
		if (salvar) StartCoroutine(salvar_f());
	}
	
	
	
	/// <summary>
	/// Fills achievement texts 1–20 in the language chosen by GEO: logros1 with the goal and
	/// logros2 with the title. Slot numbers match the cases of logros3.
	/// </summary>
	public static void cargalogros(){
		if(PlayerPrefs.GetInt("GEO")==0){
			logros1[1]="Firma 1.000 contratos";
			logros1[2]="Firma 10.000 contratos";
			logros1[3]="Firma 100.000 contratos";
			
			logros1[4]="Juega durante 1 horas";
			logros1[5]="Juega durante 3 horas";
			logros1[6]="Juega durante 10 horas";
			
			logros1[7]="Atrapa 100 enchufes";
			logros1[8]="Atrapa 250 enchufes";
			logros1[9]="Atrapa 1500 enchufes";
			
			logros1[10]="Ve el 1º final";
			logros1[11]="Ve el 2º final";
			logros1[12]="Ve el 3º final";
			
			logros1[13]="Abre 2500 sobres/maletin";
			logros1[14]="Abre 7500 sobres/maletin";
			logros1[15]="Abre 15000 sobres/maletin";
			
			logros1[16]="Juega 50 veces a la ruleta";
			logros1[17]="Acaba el juego en menos de 2 horas";
			logros1[18]="Ve 150 anuncios";
			logros1[19]="Pasate el juego 5 veces";
			
			logros1[20]="Obten todo los logros!";
			
			
			logros2[1]="Infante del boli.";
			logros2[2]="Principe del boli.";
			logros2[3]="Rey del boli.";
			
			logros2[4]="Pasando el rato";
			logros2[5]="Dejando huella";
			logros2[6]="Delitos prescritos";
			
			logros2[7]="El buen cazador";
			logros2[8]="Dia del apaleamiento";
			logros2[9]="Peligro de extinción";
			
			logros2[10]="Prision Break";
			logros2[11]="Dado pizzas!";
			logros2[12]="Jubilación dorada.";
			
			logros2[13]="El buen lector.";
			logros2[14]="Franqueo pagado!";
			logros2[15]="Tesorero ejemplar";
			
			logros2[16]="Ludópata";
			logros2[17]="Corrupto precoz";
			logros2[18]="Tu tiempo es oro.";
			
			logros2[19]="Reincidente ";
			logros2[20]="Colección de delitos";
			
		}else{
			logros1[1]="Sign 1000 contracts";
			logros1[2]="Sign 10000 contracts";
			logros1[3]="Sign 100000 contracts";
			
			logros1[4]="Play during 1 hour";
			logros1[5]="Play during 3 hours";
			logros1[6]="Play during 10 hours";
			
			logros1[7]="Catch 100 plugs";
			logros1[8]="Catch 250 plugs";
			logros1[9]="Catch 1500 plugs";
			
			logros1[10]="See the 1st ending";
			logros1[11]="See the 2nd ending";
			logros1[12]="See the 3rd ending";
			
			logros1[13]="Open 2500 letters/cases";
			logros1[14]="Open 7500 letters/cases";
			logros1[15]="Open 15000 letters/cases";
			
			logros1[16]="Play 50 times Wheel of Fortune";
			logros1[17]="Finish the game in less than 2h.";
			logros1[18]="See 150 ads";
			logros1[19]="Beat the game 5 times";
			
			logros1[20]="Get all the achievements!";
			
			
			logros2[1]="Pen Rookie";
			logros2[2]="Pen Prince";
			logros2[3]="Pen King";
			
			logros2[4]="Spending Time";
			logros2[5]="Leaving your Mark";
			logros2[6]="Prescribed Crimes";
			
			logros2[7]="The Good Hunter";
			logros2[8]="Whacking Day";
			logros2[9]="Danger of extinction";
			
			logros2[10]="Prision Break";
			logros2[11]="Die-Pizzas!";
			logros2[12]="Golden Retirement";
			
			logros2[13]="The Good Reader";
			logros2[14]="Postage Prepaid!";
			logros2[15]="Exemplary Treasurer";
			
			logros2[16]="Compulsive Gambler";
			logros2[17]="Early Corrupt";
			logros2[18]="Your Time is Gold";
			
			logros2[19]="Recidivist";
			logros2[20]="Collection of Crime";
		}
	}
	
	/// <summary>
	/// For achievement a (1–20) returns display text chosen by devuelve: 0 gives the progress
	/// percent, 1 gives "current/target", 2 gives "TRUE" or "FALSE" for completion. Any other a or
	/// devuelve returns "". Example: STATS_00 = 250, a = 1, devuelve = 0 gives 250 / 1000 × 100 =
	/// "25.0%".
	/// </summary>
	public static string logros3(int a, int devuelve){
		
		switch (a){
		case 1:
			switch (devuelve){
			case 0:
				// Progress is not capped, so a count above the target shows more than 100%, for
				// example 1500 signatures gives "150.0%".
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("STATS_00"))/1000*100).ToString("F1")+"%");
			case 1:
				return((PlayerPrefs.GetInt("STATS_00")+"/1000"));
			case 2:
				if (PlayerPrefs.GetInt("STATS_00")>=1000){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			case 2:
			switch (devuelve){
			case 0:
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("STATS_00"))/10000*100).ToString("F1")+"%");
			case 1:
				return((PlayerPrefs.GetInt("STATS_00")+"/10000"));
			case 2:
				if (PlayerPrefs.GetInt("STATS_00")>=10000){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			case 3:
			switch (devuelve){
			case 0:
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("STATS_00"))/100000*100).ToString("F1")+"%");
			case 1:
				return((PlayerPrefs.GetInt("STATS_00")+"/100000"));
			case 2:
				if (PlayerPrefs.GetInt("STATS_00")>=100000){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 4:
			switch (devuelve){
			case 0:
				// Play time here is the lifetime total plus the current run's TIMER, in seconds;
				// 3600, 10800 and 36000 seconds are 1, 3 and 10 hours.
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("TOTAL_TIMER")+PlayerPrefs.GetInt("TIMER"))/3600*100).ToString("F1")+"%");
			case 1:
				// Reads Idiomas[75] directly rather than through GET_IDIOM, so this text relies on
				// LOAD_IDIOM having filled the table already.
				return((PlayerPrefs.GetInt("TOTAL_TIMER")+PlayerPrefs.GetInt("TIMER"))+"/3600 ("+Idiomas[75]+"s)");
			case 2:
				if ((PlayerPrefs.GetInt("TOTAL_TIMER")+PlayerPrefs.GetInt("TIMER"))>=3600){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 5:
			switch (devuelve){
			case 0:
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("TOTAL_TIMER")+PlayerPrefs.GetInt("TIMER"))/10800*100).ToString("F1")+"%");
			case 1:
				return((PlayerPrefs.GetInt("TOTAL_TIMER")+PlayerPrefs.GetInt("TIMER"))+"/10800 ("+Idiomas[75]+"s)");
			case 2:
				if ((PlayerPrefs.GetInt("TOTAL_TIMER")+PlayerPrefs.GetInt("TIMER"))>=10800){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 6:
			switch (devuelve){
			case 0:
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("TOTAL_TIMER")+PlayerPrefs.GetInt("TIMER"))/36000*100).ToString("F1")+"%");
			case 1:
				return((PlayerPrefs.GetInt("TOTAL_TIMER")+PlayerPrefs.GetInt("TIMER"))+"/36000 ("+Idiomas[75]+"s)");
			case 2:
				if ((PlayerPrefs.GetInt("TOTAL_TIMER")+PlayerPrefs.GetInt("TIMER"))>=36000){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 7:
			switch (devuelve){
			case 0:
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("STATS_03"))/100*100).ToString("F1")+"%");
			case 1:
				return((PlayerPrefs.GetInt("STATS_03"))+"/100");
			case 2:
				if (PlayerPrefs.GetInt("STATS_03")>=100){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 8:
			switch (devuelve){
			case 0:
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("STATS_03"))/250*100).ToString("F1")+"%");
			case 1:
				return((PlayerPrefs.GetInt("STATS_03"))+"/250");
			case 2:
				if (PlayerPrefs.GetInt("STATS_03")>=250){
					return("TRUE");
				}else return("FALSE");
			}
			break;
		
		case 9:
			switch (devuelve){
			case 0:
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("STATS_03"))/1500*100).ToString("F1")+"%");
			case 1:
				return((PlayerPrefs.GetInt("STATS_03"))+"/1500");
			case 2:
				if (PlayerPrefs.GetInt("STATS_03")>=1500){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 10:
			switch (devuelve){
			case 0:
				// The first-ending achievement shows no percent, only the count and completion
				// test.
				return("");
			case 1:
				return(PlayerPrefs.GetInt("FINAL_VIEW")+"/1");
			case 2:
				if (PlayerPrefs.GetInt("FINAL_VIEW")>=1){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 11:
			switch (devuelve){
			case 0:
				// Percent text for the endings exists only for the listed partial counts; any
				// other FINAL_VIEW value gives an empty string.
				if (PlayerPrefs.GetInt("FINAL_VIEW")==1){
					return("50%");
				}else return("");
			case 1:
				return(PlayerPrefs.GetInt("FINAL_VIEW")+"/2");
			case 2:
				if (PlayerPrefs.GetInt("FINAL_VIEW")>=2){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 12:
			switch (devuelve){
			case 0:
				if (PlayerPrefs.GetInt("FINAL_VIEW")==1){
					return("33%");
				}
				if (PlayerPrefs.GetInt("FINAL_VIEW")==2){
					return("66%");
				}
				return("");
			case 1:
				return(PlayerPrefs.GetInt("FINAL_VIEW")+"/3");
			case 2:
				if (PlayerPrefs.GetInt("FINAL_VIEW")>=3){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 13:
			switch (devuelve){
			case 0:
				// Opened letters (STATS_01) and briefcases (STATS_02) are added together and
				// measured against one shared target.
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("STATS_01")+PlayerPrefs.GetInt("STATS_02"))/2500*100).ToString("F1")+"%");
			case 1:
				return((PlayerPrefs.GetInt("STATS_01")+PlayerPrefs.GetInt("STATS_02"))+"/2500");
			case 2:
				if (PlayerPrefs.GetInt("STATS_01")+PlayerPrefs.GetInt("STATS_02")>=2500){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 14:
			switch (devuelve){
			case 0:
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("STATS_01")+PlayerPrefs.GetInt("STATS_02"))/7500*100).ToString("F1")+"%");
			case 1:
				return((PlayerPrefs.GetInt("STATS_01")+PlayerPrefs.GetInt("STATS_02"))+"/7500");
			case 2:
				if (PlayerPrefs.GetInt("STATS_01")+PlayerPrefs.GetInt("STATS_02")>=7500){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 15:
			switch (devuelve){
			case 0:
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("STATS_01")+PlayerPrefs.GetInt("STATS_02"))/15000*100).ToString("F1")+"%");
			case 1:
				return((PlayerPrefs.GetInt("STATS_01")+PlayerPrefs.GetInt("STATS_02"))+"/15000");
			case 2:
				if (PlayerPrefs.GetInt("STATS_01")+PlayerPrefs.GetInt("STATS_02")>=15000){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 16:
			switch (devuelve){
			case 0:
				// Formatted with no decimals ("F0"), unlike most other percent cases, which use
				// one decimal.
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("VIEW_ruleta"))/50*100).ToString("F0")+"%");
			case 1:
				return((PlayerPrefs.GetInt("VIEW_ruleta"))+"/50");
			case 2:
				if (PlayerPrefs.GetInt("VIEW_ruleta")>=50){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 17:
			switch (devuelve){
			case 0:
				return("");
			case 1:
				return(PlayerPrefs.GetInt("TIMER")+"/7200");
			case 2:
				// Completion needs the current run's TIMER to be 7200 seconds (2 hours) or less
				// and varS.WINNER to be non-zero; the percent text is always empty for this one.
				if (PlayerPrefs.GetInt("TIMER")<=7200 && varS.WINNER!=0){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 18:
			switch (devuelve){
			case 0:
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("VIEW_ADS"))/150*100).ToString("F1")+"%");
			case 1:
				return((PlayerPrefs.GetInt("VIEW_ADS"))+"/150");
			case 2:
				if (PlayerPrefs.GetInt("VIEW_ADS")>=150){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 19:
			switch (devuelve){
			case 0:
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("FINAL"))/5*100).ToString("F0")+"%");
			case 1:
				return((PlayerPrefs.GetInt("FINAL"))+"/5");
			case 2:
				if (PlayerPrefs.GetInt("FINAL")>=5){
					return("TRUE");
				}else return("FALSE");
			}
			break;
			
		case 20:
			switch (devuelve){
			case 0:
				// The target is 19 medals, one fewer than the 20 achievements, so this entry
				// measures every achievement except itself.
				return((UnityBuiltins.parseFloat(PlayerPrefs.GetInt("MEDALLAS"))/19*100).ToString("F0")+"%");
			case 1:
				return((PlayerPrefs.GetInt("MEDALLAS"))+"/19");
			case 2:
				if (PlayerPrefs.GetInt("MEDALLAS")>=19){
					return("TRUE");
				}else return("FALSE");
			}
			break;
		}
		return("");
		
}

/////////////////////// Cargar Inversiones

	public static void cargainvest(){
		// Fills investments 0–20 by language. Entry 0 is a placeholder, and only entry 1 gets
		// non-zero second and third values (9 and 0.01); prices and income come from I_Coste and
		// I_Valor.
		if(PlayerPrefs.GetInt("GEO")==0){
			Llenar_invest(0,"nada",0,0);
			Llenar_invest(1,"Gomina",9,0.01f);
			Llenar_invest(2,"Sobres de;\'el p*** amo\'",0,0);
			Llenar_invest(3,"Mariscada",0,0);
			Llenar_invest(4,"Padel;con Ansar",0,0);
			Llenar_invest(5,"Enchufar;a mi cuñao",0,0);
			Llenar_invest(6,"Golf con Espe",0,0);
			Llenar_invest(7,"Reloj suizo",0,0);
			Llenar_invest(8,"CarroMato",0,0);
			Llenar_invest(9,"Reunión con;the little Nico",0,0);
			Llenar_invest(10,"Destructora;de pruebas",0,0);
			Llenar_invest(11,"Blanqueo de;\'¡dientes, dientes!\'",0,0);
			Llenar_invest(12,"Entrevista con el;Duque EmPalmado",0,0);
			Llenar_invest(13,"Ático en Marbella;con Nacho G.",0,0);
			Llenar_invest(14,"Cacería;con Juanca",0,0);
			Llenar_invest(15,"Yate con narco;y Feo-joo",0,0);
			Llenar_invest(16,"Indultar;a Hierbajos",0,0);
			Llenar_invest(17,"Andorra;on the beach",0,0);
			Llenar_invest(18,"Renovar;Tarjeta Black",0,0);
			Llenar_invest(19,"Vender;preferentes",0,0);
			Llenar_invest(20,"Inflar;burbuja",0,0);
		}else{
			Llenar_invest(0,"nothing",0,0);
			Llenar_invest(1,"Hair gel",9,0.01f);
			Llenar_invest(2,"Spamming\'",0,0);
			Llenar_invest(3,"Seafood platter",0,0);
			Llenar_invest(4,"Tennis with;the Major",0,0);
			Llenar_invest(5,"Hand-picked;chief",0,0);
			Llenar_invest(6,"Golf with Senator",0,0);
			Llenar_invest(7,"Swiss watch",0,0);
			Llenar_invest(8,"High end car",0,0);
			Llenar_invest(9,"Plastic surgery",0,0);
			Llenar_invest(10,"Shredder, for evidences",0,0);
			Llenar_invest(11,"Mute witnesses",0,0);
			Llenar_invest(12,"Purchase of thrones",0,0);
			Llenar_invest(13,"Villa in Beverly Hills",0,0);
			Llenar_invest(14,"Purchase ivory",0,0);
			Llenar_invest(15,"Love boat",0,0);
			Llenar_invest(16,"Reprieve corrupt",0,0);
			Llenar_invest(17,"Ski Holiday",0,0);
			Llenar_invest(18,"Unlimited credit",0,0);
			Llenar_invest(19,"Scamming an elderly",0,0);
			Llenar_invest(20,"Inflating bubble",0,0);
		}
	}

	/// <summary>
	/// Writes one card across the five parallel tables at index a; X and S are stored as ints,
	/// which lets getvalor_X_INT and getvalor_S_INT cast them back directly.
	/// </summary>
	public static void Llenar_cartas(int a,string b,string c,string d,int e,int f){
		 	cartas1[a]=b;
		 	cartas2[a]=c;
		 	cartas3[a]=d;
			cartas4[a]=e;
			cartas5[a]=f;
	}	
	
	/// <summary>
	/// Besides returning the first title line, records a in eventocargado.
	/// </summary>
	public static  string getnombre1(int a){
		 	eventocargado=a;
			return (string)cartas1[a];
	}			
	public static  string getnombre2(int a){
			return (string)cartas2[a];
			}
	public static  string getdescripcion(int a){
			return (string)cartas3[a];
	}
	
	public static  string getvalor_X(int a){
		return(""+cartas4[a]);
	}
	
	
	public static  int getvalor_X_INT(int a){
		return((int)cartas4[a]);
	}
		
		
		
		public static  string getvalor_S(int a){
		return(""+cartas5[a]);
	}
	
	/// <summary>
	/// Shows the card's X value times varS.VALORMEDIO as a negative amount. Example: X = 10 and
	/// VALORMEDIO = 2500 give 25000, shown as "-25.00 k".
	/// </summary>
	public static  string getvalor_R(int a){
		return("-"+Convertir_numero(UnityBuiltins.parseInt(""+cartas4[a])*varS.VALORMEDIO,0));
	}

	public static  int getvalor_S_INT(int a){
		return((int)cartas5[a]);
	}

	public static  string getvalor_OK(){
		return("OK");
	}
	
	
	public static  string getvalor_M_X(int a){
		
		// Round-trips the stored int through text to get a number, then returns double the X value
		// as text, for example 25 gives "50".
		int v=UnityBuiltins.parseInt(""+cartas4[a]);
		return(""+(v+v));
	}
	
	public static  string getvalor_M_F(){
		
		// Index 69 is the word for gems in the loaded language, so the result reads as minus two
		// gems.
		return("-2 "+GET_IDIOM(69));
	}

	///////////////////////////////////////////////////////////  INVERSIONES
	
	public static void Llenar_invest(int a,string b,float c,float d){
		invest1[a]=b;
		invest2[a]=c;
		invest3[a]=d;
	}
	
	public static string I_nombre(int a){
		return (string)invest1[a];
	}

	/// <summary>
	/// Base price grows by investment number: 50 for investment 1, ×100 for 2, ×12 for each of 3–6,
	/// ×11.6 for each after that. Each owned level multiplies it by 1.25. Example: a = 3, nivel = 2
	/// gives 50 × 100 × 12 = 60000, then ×1.25 twice = 93750.
	/// </summary>
	public static float I_Coste(int a,int nivel){
		int b=1;
		float valor=0;
		for (; a >= b; b++){
		
			if (b==1) valor=50;
			if (b==2) valor=valor*100;
			if (b>2 && b<=6) valor=valor*12;
			if (b>6) valor=valor*11.6f;
		}
		for (int k=1; k<=nivel; k++) valor=valor*1.25f;
		// The result is capped at 2e23. For a = 0 the loop never runs and the cost is 0.
		return (valor<= Mathf.Pow(10,23)*2)?valor:Mathf.Pow(10,23)*2;
	}

	/// <summary>
	/// Base income per level grows by investment number: 6 for investment 1, ×9.2 for each of 2–8,
	/// ×11.6 for each after that. Example: a = 2 gives 55.2, a = 3 gives 507.84; a = 0 returns 0.
	/// </summary>
	public static float I_Valor(int a){
		int b=1;
		float valor=0;
		for (; a >= b; b++){
			if (b==1) valor=6;
			if (b>=2 && b<=8) valor=valor*9.2f;
			if (b>8) valor=valor*11.6f;
		}
		
		return valor;
	}
	
	///////////////////////////////////////////////////////////  COLORES
	
	public static Color colores(string color){
		
		// Maps four colour names to RGBA values; any other name returns the default Color, which
		// has all four components at 0.
		switch (color){
			case "LILA": return( new Color (0.0f, 0.44f,0.75f,1)); break;
			case "ROJO": return( new Color (0.73f, 0.05f,0.00f,1)); break;
			case "VERDE": return( new Color (0.27f, 0.45f,0.0f,1)); break;
			case "AZUL": return( new Color (0.0f, 0.38f,0.73f,1)); break;
			}
			return(new Color());
	}
	
	public static Color colornivel(int nivel){
		// Levels 0–4 each have their own colour (level 0 is pure red), levels 5 and above share
		// one, and negative levels fall through to opaque white.
		switch (nivel){
			case 0: return( new Color (1.00f, 0.00f,0.0f,1)); break;
			case 1: return( new Color (1.00f, 1.00f,1.0f,1)); break;
			case 2: return( new Color (0.004f, 0.74f,0.1f,1)); break;
			case 3: return( new Color (0.58f, 0.25f,0.74f,1)); break;
			case 4: return( new Color (0.43f, 0.10f,0.88f,1)); break;
			default:
				if (nivel>=5) return( new Color (0.88f, 0.55f,0.1f,1)); break;
		}
		
		return( new Color (1.00f, 1.00f,1.0f,1)); 
	}

	/// <summary>
	/// Formats a number with two decimals and a letter suffix for each power of 1000. Example:
	/// 1234567 gives log base 1000 ≈ 2.03, floored to 2, so the suffix is the second letter "M" and
	/// the text is "1.23 M".
	/// </summary>
	public static string Convertir_numero(float n, int d){
		
		string s;
		
		
		float num;
		string car = "";
		
		
		
		
		// Zero is handled first because the logarithm of 0 is negative infinity.
		if (n==0) {
			s="0.00";
		}else{
			num = Mathf.Floor(Mathf.Log(Mathf.Abs(n))/Mathf.Log(1000));
			// Values below 1 give a negative group count, which is clamped to 0 so they print as
			// they are with no suffix, for example 0.5 gives "0.50 " with a trailing space.
			if(num < 0)
				num = 0;
			if(num >= 1)
				car = "kMGTPEZYXWQ".Substring((int)(num-1), 1);
			s = (n/ Mathf.Pow(1000, num)).ToString("n2")+" "+car;
		}
		
		return(s);
		
	}
}
