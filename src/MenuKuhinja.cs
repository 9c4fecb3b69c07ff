/*
 * Turns a left click on one of the seven Menu objects, or a remotely requested selection, into an
 * update of shared kitchen state and of which TorteC object and layer are visible. Each frame,
 * Update first turns a "random" request in the static RemCom into a one-shot flag. It then
 * raycasts from kamera, and item i is chosen by a hit on Menu[i] or by i matching RemComNum. A
 * chosen item that passes the Kuhinja checks shows the shelves, loads the menu textures, shows one
 * TorteC entry with one element of its test row, and advances Kuhinja.trenutnaStrelica. Both the
 * flag and RemComNum are cleared at the end of every handled frame.
 */
using System;
using UnityEngine;

public class MenuKuhinja : MonoBehaviour
{

    public GameObject[] Menu;
    public GameObject[] Menu2;
    public GameObject oMenu2;
    public GameObject Nesto;
    public GameObject Nesto2;
    public GameObject PolicaLeva;
    public GameObject PolicaDesna;

    public GameObject[] TorteC;

    [Serializable]
    public class Row
    {
        public GameObject[] data;
    }
    /// <summary>
    /// One row per TorteC entry; each row's data must hold at least seven objects, one per Menu
    /// item, because the loop below walks six rows and seven elements.
    /// </summary>
    public Row[] test = new Row[1];
    public Camera kamera;
    /// <summary>
    /// Set from outside; the value "random" together with RemComNum picks item RemComNum without a
    /// click.
    /// </summary>
    public static string RemCom=String.Empty;
    public static int RemComNum;
    private bool fRandom;
    public static int Trenutno;
    public GameObject Recepti;

    /// <summary>
    /// Index of the Menu item expected next; tmpSledeciBa carries a particle play over to the
    /// following frame.
    /// </summary>
    private int SledeciBa;
    private int tmpSledeciBa;

    // Use this for initialization
    void Start()
    {
        fRandom = false;
        RemComNum = -1;
        SledeciBa = 0;
        tmpSledeciBa = -1;
    }
    // Update is called once per frame

    void Update()
    {
        if (RemCom.Equals("random"))
        {
            RemCom = String.Empty;
            fRandom = true;
        }
        // Plays the hint on the next expected item one frame after the selection that set it.
        if (tmpSledeciBa > -1)
        {
            Menu[tmpSledeciBa].GetComponent<ParticleSystem>().Play();
            tmpSledeciBa = -1;
        }
        if (Input.GetMouseButtonDown(0) || fRandom)
        {
			

            Ray ray = kamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit Hit;

            // In random mode the raycast may fail, so Hit stays default and only the RemComNum
            // match can select.
            if (Physics.Raycast(ray, out Hit)||fRandom)
            {
                for (int i = 0; i < 7; i++)
                {
                    if (Hit.transform == Menu[i].transform || i == RemComNum)
                    {
                        // trenutniKrug is read at trenutnaStrelica - 1 before the other tests, so
                        // that index must be valid whenever this test runs.
                        if (i == Kuhinja.trenutniKrug[Kuhinja.trenutnaStrelica - 1] || Kuhinja.trenutnaStrelica > 17||fRandom)
                        {
                            Recepti.SendMessage("Strelica", 18);
                            // Example: SledeciBa 0 and item 0 chosen gives SledeciBa 1 and a hint
                            // on Menu[1] next frame; choosing item 6 at SledeciBa 6 gives 7 and no
                            // hint.
                            if (i == SledeciBa)
                            {
                                SledeciBa = i + 1;
                                if (SledeciBa < 7)
                                {
                                    tmpSledeciBa = SledeciBa;
                                }
                                else
                                {
                                    tmpSledeciBa = -1;
                                }
                            }
                            // Only direct clicks play the particles here; every case does the same
                            // thing.
                            if (RemComNum < 0)
                            {
                                switch (i)
                                {
                                    case 0:
                                        //Sloj 1
                                        Menu[i].GetComponent<ParticleSystem>().Play();
                                        break;
                                    case 1:
                                        //Sloj 2
                                        Menu[i].GetComponent<ParticleSystem>().Play();
                                        break;
                                    case 2:
                                        //Sloj 3
                                        Menu[i].GetComponent<ParticleSystem>().Play();
                                        break;
                                    case 3:
                                        //Sloj 4
                                        Menu[i].GetComponent<ParticleSystem>().Play();
                                        break;
                                    case 4:
                                        //Sloj 5
                                        Menu[i].GetComponent<ParticleSystem>().Play();
                                        break;
                                    case 5:
                                        //Sloj 6
                                        Menu[i].GetComponent<ParticleSystem>().Play();
                                        break;
                                    case 6:
                                        //Sloj 7
                                        Menu[i].GetComponent<ParticleSystem>().Play();
                                        break;


                                }
                            }
                            PolicaLeva.SetActive(true);
                            PolicaDesna.SetActive(true);
                            PolicaMenu.RemCom = "podesiPolice";

                            Texture someTexture = Resources.Load("Osnova/osnova") as Texture;
                            Menu2[1].GetComponent<Renderer>().material.mainTexture = someTexture;
                            Texture tekstura = Resources.Load(Kuhinja.strPromeniTortu + "Menu/menu-1-" + i) as Texture;
                            Menu2[0].transform.parent.gameObject.GetComponent<Renderer>().material.mainTexture = tekstura;
                            Menu2[0].transform.parent.gameObject.SetActive(true);
                            Menu2[0].SetActive(true);


                            // Hides all six TorteC entries and all their row elements first, so
                            // only the pair enabled below stays visible.
                            for (int j = 0; j < 6; j++)
                            {
                                TorteC[j].SetActive(false);
                                for (var k = 0; k < 7; k++)
                                {
                                    test[j].data[k].SetActive(false);
                                }
                            }

                            
                            // PromeniTortu is 1-based and must be at least 1.
                            TorteC[Kuhinja.PromeniTortu - 1].SetActive(true);
                            test[Kuhinja.PromeniTortu - 1].data[i].SetActive(true);

                            // Remote selections do not advance the counter; reaching 11 reports
                            // that value to Recepti.
                            if (!fRandom)
                            {
                                Kuhinja.trenutnaStrelica++;

                                if (Kuhinja.trenutnaStrelica == 11)
                                {
                                    Recepti.SendMessage("Strelica", Kuhinja.trenutnaStrelica);
                                }
                            }
                        }

                        // Runs for every matched item, even when the Kuhinja check above failed.
                        foreach (pCene pc in pCene.scriptNames)
                        {
                            pc.PrikaziC();
                        }
                    }
                }
            }
            // In random mode the textures just loaded are replaced by "empty2" in the same frame
            // and Menu2[0] is hidden again.
            if (fRandom)
            {

                Texture someTexture = Resources.Load("empty2") as Texture;
                Menu2[1].GetComponent<Renderer>().material.mainTexture = someTexture;
                Menu2[0].transform.parent.gameObject.GetComponent<Renderer>().material.mainTexture = someTexture;
                Menu2[0].SetActive(false);
            }

            fRandom = false;
            RemComNum = -1;
        }
    }
}
