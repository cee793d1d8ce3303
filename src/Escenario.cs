/// <summary>
/// Keeps the scene's object sprites in step with the item levels. Start waits until the stored
/// ITEMS_01 is nonzero, and meanwhile sets varS levels 01 to 07 to 1 on each pass. It then loads
/// each slot's sprite by a key made of level and item number, such as 02_03. Other code asks for
/// changes through the static cambio and resetall methods, which only set flags that Update handles
/// on its next frame. Update also alternates two-frame animations for a few items every 0.3
/// seconds.
/// </summary>
[System.Serializable] public class Escenario : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Slot i-1 holds item i. Index 11 is used, so the array needs at least 12 entries.
    /// </summary>
    public UnityEngine.GameObject[] objetos;
    public UnityEngine.GameObject cenicero;
    private SpriteCollection sprites;
    private SpriteCollection sprites2;
    [System.NonSerialized] public static int item;
    public int count;
    public float timeranimar;
    [System.NonSerialized] public static bool reset;
    [System.NonSerialized] public static bool cambiar;
    public Escenario() {
    }
    static Escenario() {
    }
    /// <summary>
    /// Returning IEnumerator makes Unity run Start as a coroutine, so these waits delay the sprite
    /// setup without blocking the frame.
    /// </summary>
    public virtual System.Collections.IEnumerator Start(){
        sprites = new SpriteCollection("objetos");
        sprites2 = new SpriteCollection("graficos");
        yield return new UnityEngine.WaitForSeconds(0.01F);
        // This polls about once a frame until ITEMS_01 is stored as nonzero, and repeats the varS
        // assignments on every pass.
        while (UnityEngine.PlayerPrefs.GetInt("ITEMS_01") == 0) {
            varS.ITEMS_01 = 1;
            varS.ITEMS_02 = 1;
            varS.ITEMS_03 = 1;
            varS.ITEMS_04 = 1;
            varS.ITEMS_05 = 1;
            varS.ITEMS_06 = 1;
            varS.ITEMS_07 = 1;
            yield return new UnityEngine.WaitForSeconds(0.001F);
        }
        ((UnityEngine.SpriteRenderer)objetos[0].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite(varS.ITEMS_01.ToString("D2") + "_01");
        ((UnityEngine.SpriteRenderer)objetos[1].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite(varS.ITEMS_02.ToString("D2") + "_02");
        ((UnityEngine.SpriteRenderer)objetos[2].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite(varS.ITEMS_03.ToString("D2") + "_03");
        ((UnityEngine.SpriteRenderer)objetos[3].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite(varS.ITEMS_04.ToString("D2") + "_04");
        ((UnityEngine.SpriteRenderer)objetos[4].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite(varS.ITEMS_05.ToString("D2") + "_05");
        ((UnityEngine.SpriteRenderer)objetos[5].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite(varS.ITEMS_06.ToString("D2") + "_06");
        ((UnityEngine.SpriteRenderer)objetos[7].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite(varS.ITEMS_08.ToString("D2") + "_08");
        // Items 11 and 12 can have level 0, and in that case their existing sprite is left
        // unchanged.
        if (varS.ITEMS_11 != 0) ((UnityEngine.SpriteRenderer)objetos[10].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite(varS.ITEMS_11.ToString("D2") + "_11");
        if (varS.ITEMS_12 != 0) ((UnityEngine.SpriteRenderer)objetos[11].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite(varS.ITEMS_12.ToString("D2") + "_12");
    }
    public virtual void Update(){
        if (reset) {
            int i = 1;
            while (i<13) {
                // The loop covers items 1..12, since i<13 means the 13 check never matches. It
                // skips 7, 9 and 10 and restores level-01 sprites such as 01_05.
                if (i != 7 && i != 9 && i != 10 && i != 13) {
                    ((UnityEngine.SpriteRenderer)objetos[i - 1].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite("01_" + i.ToString("D2"));
                    // For items 11 and 12 this then overrides the level-01 sprite. Level 0 clears
                    // the sprite, and any other level builds the key as "0" plus the level, for
                    // example 02_11 for level 2.
                    if (i==11)if (varS.ITEMS_11==0)((UnityEngine.SpriteRenderer)objetos[i-1].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite=null;else ((UnityEngine.SpriteRenderer)objetos[i-1].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite=sprites.GetSprite("0" + varS.ITEMS_11 + "_" + i.ToString("D2"));
                    if (i==12)if (varS.ITEMS_12==0)((UnityEngine.SpriteRenderer)objetos[i-1].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite=null;else ((UnityEngine.SpriteRenderer)objetos[i-1].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite=sprites.GetSprite("0" + varS.ITEMS_12 + "_" + i.ToString("D2"));
                }
                i++;
            }
            reset = false;
        }
        // The key uses the stored preference, not varS, so item 4 stored at level 3 loads 03_04.
        // For items 7, 9, 10 and 13, cambiar stays set until a later cambio names another item.
        if (cambiar && item != 7 && item != 9 && item != 10 && item != 13) {
            UnityEngine.Debug.Log(UnityEngine.PlayerPrefs.GetInt("ITEMS_" + item.ToString("D2")).ToString("D2") + "_" + item.ToString("D2"));
            ((UnityEngine.SpriteRenderer)objetos[item - 1].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite(UnityEngine.PlayerPrefs.GetInt("ITEMS_" + item.ToString("D2")).ToString("D2") + "_" + item.ToString("D2"));
            cambiar = false;
        }
        animar();
    }
    /// <summary>
    /// Only one pending change is kept, so two calls before the next Update apply only the last
    /// item.
    /// </summary>
    public static void  cambio(int item2){
        item = item2;
        cambiar = true;
    }
    public static void  resetall(){
        reset = true;
    }
    /// <summary>
    /// Every 0.3 seconds this advances count and alternates between two graficos sprites for item 5
    /// at level 2 and for item 1 at levels 1 and 3. These replace whatever Start, reset or cambio
    /// set for those slots.
    /// </summary>
    public virtual void animar(){
        timeranimar += UnityEngine.Time.deltaTime;
        if (timeranimar >= 0.3F) {
            count++;
            if (UnityEngine.PlayerPrefs.GetInt("ITEMS_05") == 2) {
                if ((count % 2) == 0) ((UnityEngine.SpriteRenderer)objetos[4].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites2.GetSprite("c_02_01");
                else ((UnityEngine.SpriteRenderer)objetos[4].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites2.GetSprite("c_02_02_");
            }
            if (UnityEngine.PlayerPrefs.GetInt("ITEMS_01") == 1) {
                if ((count % 2) == 0) ((UnityEngine.SpriteRenderer)objetos[0].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites2.GetSprite("p_01_01");
                else ((UnityEngine.SpriteRenderer)objetos[0].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites2.GetSprite("p_01_02");
            }
            if (UnityEngine.PlayerPrefs.GetInt("ITEMS_01") == 3) {
                if ((count % 2) == 0) ((UnityEngine.SpriteRenderer)objetos[0].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites2.GetSprite("p_03_01");
                else ((UnityEngine.SpriteRenderer)objetos[0].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites2.GetSprite("p_03_02");
            }
            // Resetting to 0 instead of subtracting 0.3 drops any leftover frame time, so the
            // ticks are at least 0.3 seconds apart.
            timeranimar = 0;
        }
    }
}
