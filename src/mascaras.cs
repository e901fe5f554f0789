/*
 * Drives a mask-customising screen. Eight mask prefabs are loaded at start, and only one is shown
 * at a time. The user picks from two families of four through a sliding bottom panel drawn with
 * immediate-mode GUI. OnGUI draws the panel's sliders, colour swatches and share controls, then
 * applies one-finger drag and two-finger pinch and twist to the selected mask. Update fades the
 * GUI in, animates the panel between open and closed, and closes the tutorial. Selection lives in
 * shared fields: nSliderPos1 picks the mask (plus 4 in family 2), and nSliderPos2 and nSliderPos3
 * pick the textures whose paths OnGUI rebuilds on every call. Masks must be switched through
 * AnimadorMascara so colours and transform carry over.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]



public class mascaras : MonoBehaviour
{




	//PARA COGER LOS PIXEL Y PINTAR EN UNA TEXTURA
	public Texture2D colorPicker;             // the texture that will display the color
	/// <summary>
	/// Last colour read from the palette. It is written to the mask child being edited and to that
	/// child's swatch, and it keeps its value between palette openings.
	/// </summary>
	public Color cubecol;         // our color data variable
	

	

	public float originalWidth = 800;   // define here the original resolution
	public float originalHeight = 1280; // you used to create the GUI contents 
	/// <summary>
	/// Per-axis ratio of the real screen size to originalWidth and originalHeight, recomputed on
	/// each OnGUI call; z stays 1, so every Rect drawn from OnGUI is in 800×1280 design units.
	/// </summary>
	private Vector3 scale;
	
 	//estilo GUI
	public GUISkin myGUISkin = null;

	
	
	//Opacidad de todos los GUI
	public float MyGUIAlpha = 0;
	
	public GUIContent ButtonContent = null;

	
	//String parra control nivel
	public int previousLevel;

	
	/// <summary>
	/// Holds 1 while AnimadorMascara regards that mask as the shown one, so reselecting such a mask
	/// does nothing.
	/// </summary>
	public int[] control;//control de 1ª vez que se pulsan las opciones izq o derecha
	/// <summary>
	/// Set to 1 and back to 0 inside one AnimarMascara call, so the checks for 0 in OnGUI always
	/// find 0.
	/// </summary>
	public int click;//control de que no se puede pulsar nadamas materializando una mascara
	/// <summary>
	/// Loop guard in AnimadorMascara; it becomes 1 when another visible mask is found, which ends
	/// the search.
	/// </summary>
	public int stop;//control para saber si hay algun plano materializandose o estu cuando se pulsa para  parar el que esta y el que se quiere pulsar
	public int index;//indice de mascara pulsado y el anterior mascar pulsado
	/// <summary>
	/// Loop counter of AnimadorMascara; after the search, iButton - 1 is the index of the visible
	/// mask that was found.
	/// </summary>
	public int iButton;//get de ese indice
	/// <summary>
	/// Eight instantiated masks: indices 0–3 are family 1 and 4–7 are family 2. Child 0 carries the
	/// collider, child 1 takes the pattern texture and child 2 the accessory texture, and all three
	/// take colours from the swatches.
	/// </summary>
	public GameObject[] mascara;// mascara son los cubos
	//animaciones
	public AnimationClip animacionIn;//las animaciones que según la opcion se cargaban de uno en uno
	public AnimationClip animacionOut;
	
	//BARRAS de SELECIONADOS
	public Vector2[] scrollPosition;
	
	//Texture para los Botones de las barras        1 venetian      2 mexican

	//tipos de ventanas 2D venetian
	public Texture m01_01;
	/// <summary>
	/// Each thumbnail has a plain texture and a _p counterpart that OnGUI draws instead when that
	/// item is selected; all of these must be Texture2D assets, because OnGUI casts them to
	/// Texture2D.
	/// </summary>
	public Texture m01_01_p;
	public Texture m01_02;
	public Texture m01_02_p;
	public Texture m01_03;
	public Texture m01_03_p;
	public Texture m01_04;
	public Texture m01_04_p;
	//forma venetian
	public Texture m01_11;
	public Texture m01_11_p;
	public Texture m01_12;
	public Texture m01_12_p;
	public Texture m01_13;
	public Texture m01_13_p;
	public Texture m01_14;
	public Texture m01_14_p;
	public Texture m01_15;
	public Texture m01_15_p;
	//accesorios venetian
	public Texture m01_21;
	public Texture m01_21_p;
	public Texture m01_22;
	public Texture m01_22_p;
	//tipos de ventanas 2D MEXICAN
	public Texture m02_01;
	public Texture m02_01_p;
	public Texture m02_02;
	public Texture m02_02_p;
	public Texture m02_03;
	public Texture m02_03_p;
	public Texture m02_04;
	public Texture m02_04_p;
	//forma mexican
	public Texture m02_11;
	public Texture m02_11_p;
	public Texture m02_12;
	public Texture m02_12_p;
	public Texture m02_13;
	public Texture m02_13_p;
	public Texture m02_14;
	public Texture m02_14_p;
	public Texture m02_15;
	public Texture m02_15_p;
	public Texture m02_16;
	public Texture m02_16_p;
	//ral sin transicion mexican
	public Texture m02_21;
	public Texture m02_21_p;
	public Texture m02_22;
	public Texture m02_22_p;
	public Texture m02_23;
	public Texture m02_23_p;
	public Texture m02_24;
	public Texture m02_24_p;
	//ral con transicion mexican
	public Texture m02_31;
	public Texture m02_31_p;
	public Texture m02_32;
	public Texture m02_32_p;
	public Texture m02_33;
	public Texture m02_33_p;
	public Texture m02_34;
	public Texture m02_34_p;
	public Texture m02_35;
	public Texture m02_35_p;
	public Texture m02_36;
	public Texture m02_36_p;
	public Texture m02_37;
	public Texture m02_37_p;
	//accesorios mexican
	public Texture m02_41;
	public Texture m02_41_p;
	public Texture m02_42;
	public Texture m02_42_p;
	
	
	//Flechitas
	public Texture izq;
	/// <summary>
	/// Arrow images shared by the family-switch buttons and the scroll-step buttons of the three
	/// slider rows.
	/// </summary>
	public Texture der;
	
	//Para slider right y left
	
	public int[] izqBaseAvance;//se avanza o retrocede en base del tamaño de la imagen 128px/64px
	public int[] derBaseAvance;
	public int[] avances;//numero de avances que ha habido depende de los contadores
	public bool[] paso;//flag
	public int[] contadorDer;//cuenta
	public int[] contadorIzq;

	public int indexSlider;
	
	//Paleta
	public bool ventana;
	/// <summary>
	/// Offset of the 346×346 colour picker inside the palette window; ventanaElementos subtracts it
	/// from the touch point to get picker coordinates.
	/// </summary>
	public int xColorPicker;
	public int yColorPicker;
	
	//ULTIMOS ajustes
	public int indiceColorPicker;
	public string stringMascaraSeleccionAnt="";//ruta de la textura del patron (hijo 1)
	public string stringMascaraSeleccionDib="";//ruta de la textura del accesorio (hijo 2)
	/// <summary>
	/// Selected item in each of the three slider rows. nSliderPos1 is also the mask index within
	/// the current family, nSliderPos2 picks the pattern and nSliderPos3 the accessory; choosing a
	/// new mask or family resets the last two to 0.
	/// </summary>
	public int nSliderPos1;
	public int nSliderPos2;
	public int nSliderPos3;
	/// <summary>
	/// The edited mask child's material colour and its swatch colour, captured when a swatch opens
	/// the palette and restored if the palette is cancelled.
	/// </summary>
	public Color original;
	public Color originalCuadrado;

	
	//MENU
	public Texture2D botonMenu1;//upload image
	public Texture2D botonMenu2;//save image
	public Texture2D botonMenu3;//share
	public Texture2D botonMenu4;

	/// <summary>
	/// ok and okcancel serve both as the two icons of the share toggle and as the palette's confirm
	/// and cancel buttons.
	/// </summary>
	public Texture2D ok;
	public Texture2D okcancel;
	public Texture2D cancel;
	public Texture2D fondoInferior;
	public Texture2D fondoNegro;
	public Texture2D flechaMenu;

	public float escalado;
	
	/// <summary>
	/// Texture put on the plano object's material in Start; plano must be assigned before Start
	/// runs.
	/// </summary>
	public Texture texturaPlano;
	public GameObject plano;
	
	public bool SalirEntrarVentanaInf;//caso salir entrar
	public bool DireccionVentanaInf;// true subiendo false bajando
	/// <summary>
	/// Y of the bottom panel in design units: 640 when open, and 1200 when closed, where only about
	/// its top 80 units stay on the 1280-unit screen, the strip that holds the arrow button.
	/// </summary>
	public int posicionYVentanaInf;// posicion en la pantalla
	/// <summary>
	/// Either 1 or 2, the mask family: masks 0–3 belong to family 1 and masks 4–7 to family 2.
	/// </summary>
	public int seleccionTipo;// para saber que patron tiene

	public string stringTipo;//texto tipo
	/// <summary>
	/// Cleared by EsconderYMostrar for its two waits, about four seconds, so the panel and buttons
	/// are not drawn; touch gestures stay active meanwhile.
	/// </summary>
	public bool booleanVisible;
	
	public float distance_to_screen;//distancias para cuadrar los movimientos en la y
	public Vector3 pos_move;
	
	//GestosMultitouch
	
	public int touches;
	public int auxtemp;

	/// <summary>
	/// Pinch state recorded when the second finger touches down; during the gesture the scale is
	/// always initialScale times the ratio of current to initial finger distance.
	/// </summary>
	public float initialFingersDistance;
	public Vector3 initialScale ;
	public Vector3 moveDirectory ;
	
	/// <summary>
	/// Finger-to-finger vectors and their angles from Mathf.Atan2(x, y), in radians; angle3 is the
	/// change since the previous update.
	/// </summary>
	public Vector3 diff1;
	public Vector3 diff2;
	public float angle1;
	public float angle2;
	public float angle3;
	
	/// <summary>
	/// Index of the mask that drag and pinch gestures act on; OnGUI sets it together with
	/// nSliderPos1, so it equals nSliderPos1, plus 4 in family 2.
	/// </summary>
	public int numeroMascaraSeleccionada;
	

	//Variables para el desplazamiento
	public Vector3 inicio;
    /// <summary>
    /// Offset from the touch's world point to the mask's position, kept while dragging so the mask
    /// does not jump to the finger.
    /// </summary>
    public Vector3 vectorDistancia;


	

	//TUTORIAL
	public Texture2D botonInfo;
	/// <summary>
	/// tutorial opens the full-screen tutorial window; pasosTutorial is its 1-based step, and
	/// Update closes the window once the step reaches 9.
	/// </summary>
	public bool tutorial;
	public int pasosTutorial;
	
	public Texture2D tutorialTexture1;
	public Texture2D tutorialTexture2;
	public Texture2D tutorialTexture3;
	public Texture2D tutorialTexture4;
	public Texture2D tutorialTexture5;
	public Texture2D tutorialTexture6;
	public Texture2D tutorialTexture7;
	public Texture2D tutorialTexture8;

	/// <summary>
	/// Targets of SendMessage calls: Reciver1 handles gallery, camera and saving, and Reciver2
	/// handles the two share actions.
	/// </summary>
	public GameObject Reciver1;
	public GameObject Reciver2;
	public GameObject Reciver3;

	/// <summary>
	/// Share state read by Update's slide logic. opcionNormalCompartir chooses the selection panel
	/// or the share panel, and cambioCompartir flips on each share-toggle press. booleanNotFlecha
	/// is true when that toggle, not the arrow, started the slide, which makes the panel reopen
	/// after closing.
	/// </summary>
	public bool opcionNormalCompartir;
	public bool cambioCompartir;
	public bool booleanNotFlecha;
	
	//compartir
	public Texture2D shareLogo;
	public Texture2D shareShare;
	public Texture2D shareFacebook;
	public Texture2D shareGaleria;
	/// <summary>
	/// True from a one-finger touch that began over a collider until that finger lifts; only then
	/// does a move drag the mask.
	/// </summary>
	public bool bToquepantalla;

	

	/// <summary>
	/// Scratch slots reassigned on every OnGUI call to the plain or selected image of each slider
	/// item.
	/// </summary>
	public Texture2D textura1;
	public Texture2D textura2;
	public Texture2D textura3;
	public Texture2D textura4;
	public Texture2D textura5;
	public Texture2D textura6;
	public Texture2D textura7;
	
	/// <summary>
	/// Item counts of the three rows. They are written while each row is drawn and read by the
	/// scroll arrows, which are drawn earlier in the same call, so the arrows use the counts from
	/// the previous call.
	/// </summary>
	public int slider1Elementos;
	public int slider2Elementos;
	public int slider3Elementos;

	/// <summary>
	/// 72×51 colour swatches, one per mask child, created and filled in Start and repainted by the
	/// palette.
	/// </summary>
	public Texture2D cuadrado1;
	public Texture2D cuadrado2;
	public Texture2D cuadrado3;

	public bool rotacionPrimeraVez;
	public Vector2 prevPos1;
	public Vector2 prevPos2;
	public Vector2 prevDir;
	public Vector2 currDir;
	public float angle;

	/// <summary>
	/// Runs once per frame: quits on Escape, fades the GUI alpha up, moves the bottom panel one
	/// step, and resets the tutorial after its last image.
	/// </summary>
	void Update()
	{
		
		//matar app
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			
			// previousLevel is read just before the application quits; PlayerPrefs.GetInt gives 0
			// when the key is absent.
			previousLevel  = PlayerPrefs.GetInt("previousLevel");
			
			Application.Quit();								
		}
		
		// Raises the alpha by 0.04 a frame from 0, so the GUI reaches full opacity after about 25
		// frames; OnGUI applies it through GUI.color.
		if (MyGUIAlpha < 1)
			MyGUIAlpha += 0.04f;
		
		
		//Ventana Inferior
		
		//subiendo
		
		if (SalirEntrarVentanaInf == true) {
			// Closing slide: y grows by 14 a frame from 640 to 1200, about 40 frames for the
			// 560-unit travel.
			if (DireccionVentanaInf == true) {
				if (posicionYVentanaInf < 1200)
					posicionYVentanaInf = posicionYVentanaInf + 14;
				else {
					// At the end stop, snap to 1200 and aim the next slide the other way. If the
					// share toggle started this slide, choose the panel content from
					// cambioCompartir and restart the slide at once, so the panel closes, swaps
					// its content and reopens.
					posicionYVentanaInf = 1200;
					SalirEntrarVentanaInf = false;
					DireccionVentanaInf = false;
					if (cambioCompartir == true) {
						if (booleanNotFlecha == true) {
							opcionNormalCompartir = false;
							SalirEntrarVentanaInf = true;
						}
					} else {
						if (booleanNotFlecha == true) {
							opcionNormalCompartir = true;
							SalirEntrarVentanaInf = true;
						}
					}
				}
			} else {
				// The content is also chosen during an opening slide, so a share toggle pressed
				// while the panel is closed opens straight into the matching panel; this
				// assignment repeats on every frame of the slide.
				if (cambioCompartir == true) {
					if (booleanNotFlecha == true)
						opcionNormalCompartir = false;
				} else {
					if (booleanNotFlecha == true)
						opcionNormalCompartir = true;
				}
				
				// y falls by 14 a frame until 640, then snaps, stops and aims the next slide
				// toward closing.
				if (posicionYVentanaInf > 640)
					posicionYVentanaInf = posicionYVentanaInf - 14;
				else {
					posicionYVentanaInf = 640;
					SalirEntrarVentanaInf = false;
					
					DireccionVentanaInf = true;
				}
			}
		}
		

		//Tutorial
		if (pasosTutorial == 9) {
			// ventanaTutorial pushes pasosTutorial past its eighth image to 9; resetting it to 1
			// here makes the next opening start from the first image.
			pasosTutorial = 1;
			tutorial = false;
		}
	}
	
	
	// Use this for initialization
	void Start()
	{
		
		// Loads the eight mask prefabs from Resources by name and instantiates them. Index i maps
		// to a fixed prefab name, so this order decides which slider button selects which mask.
		mascara = new GameObject[8];//8 cubos en total

		//cargar mascaras
		for(int i=0;i<8;i++){

			if(i==0)
			{
				mascara[i] = (GameObject)Instantiate(Resources.Load("01_01", typeof(GameObject)));
			}
			if(i==1)
			{
				mascara[i] = (GameObject)Instantiate(Resources.Load("01_02", typeof(GameObject)));
			}
			if(i==2)
			{
				mascara[i] = (GameObject)Instantiate(Resources.Load("01_03", typeof(GameObject)));
			}
			if(i==3)
			{
				mascara[i] = (GameObject)Instantiate(Resources.Load("01_04", typeof(GameObject)));
			}
			if(i==4)
			{
				// Indices 4–7 take the family 2 prefabs; the family 2 buttons in OnGUI rely on
				// this offset of 4.
				mascara[i] = (GameObject)Instantiate(Resources.Load("02_01", typeof(GameObject)));
			}
			if(i==5)
			{
				mascara[i] = (GameObject)Instantiate(Resources.Load("02_02", typeof(GameObject)));
			}
			if(i==6)
			{
				mascara[i] = (GameObject)Instantiate(Resources.Load("02_03", typeof(GameObject)));
			}
			if(i==7)
			{
				mascara[i] = (GameObject)Instantiate(Resources.Load("02_04", typeof(GameObject)));
			}

			mascara[i].AddComponent ("Animation");//todas ti3enen compnente de animcaion para materializarlas
		}
		
		// All masks start unflagged, so the AnimadorMascara(0) call below treats mask 0 as newly
		// chosen.
		control = new int[8];
		for(int i=0;i<8;i++)
			control[i]=0;

		
		izqBaseAvance = new int[3];
		derBaseAvance = new int[3];
		avances = new int[3];
		contadorDer = new int[3];
		contadorIzq = new int[3];
		paso = new bool[3];
		for(int i=0;i<3;i++){
			izqBaseAvance[i] = 0;
			derBaseAvance[i] = 0;
			avances[i] = 0;
			contadorDer[i] = 0;
			contadorIzq[i] = 0;
			paso[i] = true;
		}
		avances[0]=1;//ventenas
		avances[1]=2;//formas
		avances[2]=0;//accesorios





		//SCROLL
		
		
		scrollPosition = new Vector2[3];
		// One horizontal scroll offset per slider row, each starting at the left end.
		for(int i=0;i<3;i++){
			scrollPosition[i]=Vector2.zero;			
		}
		
		xColorPicker = 60;
		yColorPicker = 5;
		ventana = false;

		//texturas cuadrados RGB
		cuadrado1 = new Texture2D(72,51);
		cuadrado2 = new Texture2D(72,51);
		cuadrado3 = new Texture2D(72,51);
		
		// Fills the swatches with white, black and red to match the colours given to mask 0's
		// three children below. Palette cancel later restores a swatch from its pixel (0,0).
		for(int y=0;y<cuadrado1.height;y++)
		{
			for(int x=0;x<cuadrado1.width;x++)
			{					
				cuadrado1.SetPixel(x, y,Color.white);
				cuadrado2.SetPixel(x, y,Color.black);
				cuadrado3.SetPixel(x, y,Color.red);
			}
		}
		// Apply uploads the SetPixel changes; until it runs, the buttons keep drawing the old
		// texture contents.
		cuadrado1.Apply();
		cuadrado2.Apply();
		cuadrado3.Apply();
		
		
		
		//variables
		index = -1;		
		// Stays -1 until a swatch is pressed; the palette opens only from a swatch button, which
		// sets this to 0, 1 or 2 first.
		indiceColorPicker = -1;
		
		numeroMascaraSeleccionada = 0;




		// Colours mask 0 before it is shown; later mask switches copy these colours forward
		// through AnimadorMascara.
		mascara[numeroMascaraSeleccionada].transform.GetChild(0).renderer.material.color = Color.white;
		mascara[numeroMascaraSeleccionada].transform.GetChild(1).renderer.material.color = Color.black;
		mascara[numeroMascaraSeleccionada].transform.GetChild(2).renderer.material.color = Color.red;



		
		// Shows mask 0 and hides the first other mask whose child 0 is rendering.
		AnimadorMascara(0);//animar;
		
	
		
		//GUI
		nSliderPos1 = 0;
		nSliderPos2 = 0;
		nSliderPos3 = 0;
		
		

		
		cubecol = Color.white;
		
		escalado = 1;
		
		
		plano.renderer.material.SetTexture("_MainTex", texturaPlano);
		
		
		// Panel starts open at 640, with the next slide set to close it.
		posicionYVentanaInf = 640;
		DireccionVentanaInf = true;
		SalirEntrarVentanaInf = false;
		
		// Starts in family 1, with the matching label text shown in the panel header.
		seleccionTipo = 1;
		stringTipo = "Venetian";
		booleanVisible = true;

		//multitouch
		touches = 0;
		auxtemp = 0;

		//Tutorial
		tutorial = false;
		pasosTutorial = 1;

		//Share
		opcionNormalCompartir = true;
		cambioCompartir = false;
		booleanNotFlecha = false;

		bToquepantalla = false;

		rotacionPrimeraVez = false;

		
		// Sends showBanner to the named component on the CAMERA_mascara object; that object must
		// exist in the scene, because the result of Find is used directly.
		GameObject.Find ("CAMERA_mascara").GetComponent ("AdMob").SendMessage("showBanner");
		


	}//fin start
	
	//FUNCION AnimarMascara(entrar o salir 0 o 1, indiceMascara:0-7)
	
	public void AnimarMascara(int EntrarSalir, int indexA)
	{
		// Shows mask indexA when EntrarSalir is 0 and hides it for any other value, by toggling
		// the renderers of its first three children and the collider of child 0. A hidden mask
		// therefore cannot be hit by the touch raycast in OnGUI.
		click=1;
		int i = 0;
		//ENTRAR O SALIR
		if(EntrarSalir == 0)
		{
			for(i=0; i<3; i++)
			{
				mascara[indexA].transform.GetChild(i).renderer.enabled = true;
			}
			mascara[indexA].transform.GetChild(0).collider.enabled = true;
			
		}
		else
		{
			for(i=0; i<3; i++)
			{
				mascara[indexA].transform.GetChild(i).renderer.enabled = false;
			}
			mascara[indexA].transform.GetChild(0).collider.enabled = false;
			
		}
		// click is back to 0 before the method returns, so OnGUI never sees it at 1.
		click=0;
	}
	
	/// <summary>
	/// Switches the shown mask to indice, doing nothing if control[indice] is already 1. Otherwise
	/// it looks for the first other mask whose child 0 renders. If none is found, the new mask is
	/// simply shown. If one is found, it is hidden and the new mask takes its three child colours,
	/// position, scale and rotation, so the user's edits survive the switch.
	/// </summary>
	public void AnimadorMascara(int indice)
	{
		stop = 0;		

		index = indice;
		iButton = 0;
		
		if(control[index] == 0)
		{
			// The loop increments iButton once more after setting stop, so the match sits at
			// iButton - 1. Example: a visible mask at 2 sets stop when iButton is 2, and the loop
			// exits with iButton at 3.
			for(iButton =0; iButton < 8 && stop == 0; iButton ++)
			{
				if(mascara[iButton].transform.GetChild(0).renderer.enabled && iButton != index)
				{
					 stop = 1;
				}
			}
			
			if(stop == 0)
			{
				AnimarMascara(0, index);
			}
			else
			{
				// Hiding changes only renderer and collider flags, so the colours and transform of
				// mask iButton - 1 can still be copied after it is hidden.
				AnimarMascara(1, iButton - 1);
				AnimarMascara(0, index);
				
				mascara[index].transform.GetChild(0).renderer.material.color = mascara[iButton - 1].transform.GetChild(0).renderer.material.color; 
				mascara[index].transform.GetChild(1).renderer.material.color = mascara[iButton - 1].transform.GetChild(1).renderer.material.color; 
				mascara[index].transform.GetChild(2).renderer.material.color = mascara[iButton - 1].transform.GetChild(2).renderer.material.color; 
				
				mascara[index].transform.position = mascara[iButton - 1].transform.position; 
				mascara[index].transform.localScale = mascara[iButton - 1].transform.localScale; 
				mascara[index].transform.rotation = mascara[iButton - 1].transform.rotation;
				
				// Clearing the old flag lets a later selection show that mask again; for example,
				// after switching from 2 to 5, control[2] is 0 and control[5] is 1.
				control[iButton - 1] = 0;
				
			}
			control[index] = 1;
		}
			

	}
	
	//PARTE GRAFICA
	void OnGUI()
	
	{
		
		// Unity calls OnGUI several times per frame, once per GUI event, so everything here,
		// including the gestures and the texture loading in ventanaSeleccion, can run more than
		// once in a frame.
		GUI.skin = myGUISkin;
		
		
		// Example: on a 1080×1920 screen the scale is 1.35 by 1.5, so a Rect at (662,113) lands at
		// pixel (893.7,169.5).
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		// MyGUIAlpha, raised by Update, fades in every GUI element drawn after this line.
		GUI.color = new Color (1, 1, 1, MyGUIAlpha);
		
		// booleanVisible gates all drawn GUI so that EsconderYMostrar can hide it; the gesture
		// code after this block runs either way.
		if(booleanVisible == true)
		{


		
		//INFERIOR
		//solo pos es variable mediante subliding true o false

		GUI.Window (1, new Rect(0 , posicionYVentanaInf, 800, 640),ventanaSeleccion,"" );



		//SHARE
		if(cambioCompartir == true)
		{
			// The share toggle flips cambioCompartir and starts a slide with booleanNotFlecha set,
			// so Update closes the panel, swaps to or from the share content and reopens it; the
			// icon reflects cambioCompartir.
			if ( GUI.Button(new Rect (662,113,138,121), okcancel,GUIStyle.none))//SHARE
			{
				SalirEntrarVentanaInf=true;
				booleanNotFlecha=true;
				cambioCompartir = !cambioCompartir;
			}
		}else{
			if ( GUI.Button(new Rect (662,113,138,121), ok,GUIStyle.none))//SHARE
			{
				SalirEntrarVentanaInf=true;
				booleanNotFlecha=true;
				cambioCompartir = !cambioCompartir;
			}
		}
		//PALETA DE COLORES
		if(ventana)
			GUI.ModalWindow (0, new Rect(210 , 840, 466, 420),ventanaElementos,"" );
		//TUTORIAL
		if(tutorial)
			GUI.ModalWindow (2, new Rect(0 , 0, 800, 1280),  ventanaTutorial, "" );

		
		}//booleanVisible
		
		
		//GESTOS MULTITOUCH
		touches = Input.touchCount;
		
		
		// Two fingers: pinch scales and twist rotates the selected mask, with the tracking driven
		// by touch 1's phase.
		if(touches == 2)
		{
			if(Input.GetTouch(1).phase == TouchPhase.Began)
			{
				// Caso que empiza |>...<| hacer cosas initiales
				initialFingersDistance = Vector2.Distance(Input.GetTouch(0).position,Input.GetTouch(1).position);
				initialScale = mascara[numeroMascaraSeleccionada].transform.localScale;//old sca
				diff1 = Input.GetTouch(1).position-Input.GetTouch(0).position;
				angle1 = Mathf.Atan2(diff1.x, diff1.y);
				
			}
			if(Input.GetTouch(1).phase == TouchPhase.Moved)
			{
				
				// girar estudio mas a fondo de la direccion, pero el escalado ya esta bien
				
				float fingersDistance = Vector2.Distance(Input.GetTouch(0).position,Input.GetTouch(1).position);
				// Ratio against the distance at touch-down. Example: fingers 200 px apart at start
				// and 300 px now give 1.5, so the mask becomes 1.5× its starting scale; fingers
				// that started at the same point give an infinite ratio.
				float tempScale = fingersDistance/initialFingersDistance;
				
				diff2 = Input.GetTouch(1).position-Input.GetTouch(0).position;
				angle2 = Mathf.Atan2(diff2.x, diff2.y);
				
				// angle1 is refreshed on Began, Ended and after each Moved frame, so Rotate applies
				// only the turn since the last frame.
				angle3 = angle2-angle1;
				
				
				// angle3 is in radians while Transform.Rotate takes degrees, so with this factor a
				// 0.1-radian twist turns the mask 0.25 degrees about z.
				float rotationFactor = 2.5f;
				
				mascara[numeroMascaraSeleccionada].transform.Rotate(0,0,(angle3)*rotationFactor);
				angle1 = angle2;
				
				
				
				// Scale is set from the saved start scale rather than multiplied in, so repeated
				// OnGUI calls in one frame give the same result.
				mascara[numeroMascaraSeleccionada].transform.localScale=initialScale *tempScale;
				
			}
			if(Input.GetTouch(1).phase == TouchPhase.Ended)
			{
				diff1 = Input.GetTouch(1).position-Input.GetTouch(0).position;
				angle1 = Mathf.Atan2(diff1.x, diff1.y);
			}
		}
		
		
		
		// One finger drags the selected mask: the touch is projected to a world point 63 units in
		// front of the camera, and the saved offset keeps the grabbed point under the finger.
		if(Input.touchCount == 1){	
			RaycastHit hit = new RaycastHit();//checkear si el ray colisiona con algo		
			Vector3 wp = new Vector3(Input.GetTouch (0).position.x,Input.GetTouch (0).position.y,63);
			
			Ray ray = Camera.main.ScreenPointToRay( Input.GetTouch(0).position );		
			Vector3 posicion = new Vector3();
			
				Touch yourTouch = Input.GetTouch(0);
				if(yourTouch.phase == TouchPhase.Began)
				{
					//comprobar si cae dentro
					if(Physics.Raycast(ray,out hit,Mathf.Infinity))
					{
						// A touch-down counts only if the ray hits some collider, and the offset
						// is taken at that moment.
						bToquepantalla = true;

					inicio = Camera.main.ScreenToWorldPoint(wp);	
						vectorDistancia = mascara[numeroMascaraSeleccionada].transform.position - inicio;
					}
				}
				// While the finger rests, the offset is taken again, so the next move starts from
				// the current relative position.
				if(yourTouch.phase == TouchPhase.Stationary)
				{
					if(bToquepantalla){
					if(Physics.Raycast(ray,out hit,Mathf.Infinity))
					{
							inicio = Camera.main.ScreenToWorldPoint(wp);	
							vectorDistancia = mascara[numeroMascaraSeleccionada].transform.position - inicio;
						}
					}
				}
			if(yourTouch.phase == TouchPhase.Moved)
			{
					if(bToquepantalla){
					if(Physics.Raycast(ray,out hit,Mathf.Infinity))
					{
						posicion = Camera.main.ScreenToWorldPoint(wp);
						posicion = posicion + vectorDistancia;
						// Each call moves the mask 90% of the way to the target; with several
						// OnGUI calls per frame, it ends very close to the finger.
						posicion = Vector3.Lerp(mascara[numeroMascaraSeleccionada].transform.position, posicion, 0.9f);
						mascara[numeroMascaraSeleccionada].transform.position = posicion;
				}
					}
				}
			if(yourTouch.phase == TouchPhase.Ended)
			{
				// Lifting the finger ends the drag; a new touch must hit a collider again before
				// it can drag.
				bToquepantalla = false;

			}
			
		}	
		GUI.matrix = svMat; // restore matrix
		
		
			
	}
	
	
	/// <summary>
	/// Window callback for the tutorial. Step n draws one full-window button with its image, and a
	/// tap advances the step; the images run in the order tutorialTexture2, 3, 4, 1, 7, 6, 5, 8.
	/// After step 8 the value is 9, which Update turns into a close.
	/// </summary>
	public void ventanaTutorial(int windowID)
	{
		if (pasosTutorial == 1)
		if ( GUI.Button(new Rect (0, 0, 800, 1280), tutorialTexture2,GUIStyle.none))
		{
			pasosTutorial = pasosTutorial + 1;
		}
		if (pasosTutorial == 2)
			if ( GUI.Button(new Rect (0, 0, 800, 1280), tutorialTexture3,GUIStyle.none))
			{
				pasosTutorial = pasosTutorial + 1;
			}
		if (pasosTutorial == 3)
			if ( GUI.Button(new Rect (0, 0, 800, 1280), tutorialTexture4,GUIStyle.none))
			{
				pasosTutorial = pasosTutorial + 1;
			}
		if (pasosTutorial == 4)
			if ( GUI.Button(new Rect (0, 0, 800, 1280), tutorialTexture1,GUIStyle.none))
			{
				pasosTutorial = pasosTutorial + 1;
			}
		if (pasosTutorial == 5)
			if ( GUI.Button(new Rect (0, 0, 800, 1280), tutorialTexture7,GUIStyle.none))
			{
				pasosTutorial = pasosTutorial + 1;
			}
		if (pasosTutorial == 6)
			if ( GUI.Button(new Rect (0, 0, 800, 1280), tutorialTexture6,GUIStyle.none))
			{
				pasosTutorial = pasosTutorial + 1;
			}
		if (pasosTutorial == 7)
			if ( GUI.Button(new Rect (0, 0, 800, 1280), tutorialTexture5,GUIStyle.none))
			{
				pasosTutorial = pasosTutorial + 1;
			}
		if (pasosTutorial == 8)
			if ( GUI.Button(new Rect (0, 0, 800, 1280), tutorialTexture8,GUIStyle.none))
			{
				pasosTutorial = pasosTutorial + 1;
			}

	}
	
	/// <summary>
	/// Window callback for the bottom panel, in window-local coordinates. With
	/// opcionNormalCompartir true it draws the family switch, the three item rows, colour swatches,
	/// media buttons and family label, and rebuilds the mask texture paths. Otherwise it draws the
	/// three share buttons. The arrow button is drawn in both cases.
	/// </summary>
	public void ventanaSeleccion(int windowID)
	{
		//bandeja superior que debe subir y bajar como ventana inferior
		
		
		GUI.DrawTexture(new Rect(10,80,780,550),fondoInferior);

		// The arrow starts a slide with booleanNotFlecha false, so the panel stops at its end
		// position instead of coming back.
		if (GUI.Button (new Rect(352,6,96,76), flechaMenu,GUIStyle.none))
		{
			booleanNotFlecha=false;
			SalirEntrarVentanaInf = true;
		}
		if (opcionNormalCompartir == true) {
			//TUTORIAL
		if (GUI.Button (new Rect (690, 120, 96, 76), botonInfo, GUIStyle.none))
			tutorial = true;
		// Both arrows flip between the two families, show mask 0 or 4 and reset all three
		// selections; the scroll offsets are kept.
		if ( GUI.Button(new Rect (205, 90,42,128), izq,GUIStyle.none))
		{
			if(seleccionTipo  == 1)
			{
				seleccionTipo = 2;
				stringTipo = "Mexican";
				
				AnimadorMascara(4);
				numeroMascaraSeleccionada = 4;

				//valores por defectoGUI
				nSliderPos1 = 0;
				nSliderPos2 = 0;
				nSliderPos3 = 0;
				
			}else{
				seleccionTipo = 1;
				stringTipo = "Venetian";
				
				AnimadorMascara(0);
				numeroMascaraSeleccionada = 0;

				//valores por defectoGUI
				nSliderPos1 = 0;
				nSliderPos2 = 0;
				nSliderPos3 = 0;
			}
		}	
		if ( GUI.Button(new Rect (637, 90,42,128), der,GUIStyle.none))
		{
			if(seleccionTipo  == 1)
			{
				seleccionTipo = 2;
				stringTipo = "Mexican";
				AnimadorMascara(4);
				numeroMascaraSeleccionada = 4;
				
				//valores por defectoGUI
				nSliderPos1 = 0;
				nSliderPos2 = 0;
				nSliderPos3 = 0;
			}else{
				seleccionTipo = 1;
				stringTipo = "Venetian";
				AnimadorMascara(0);
				numeroMascaraSeleccionada = 0;

				//valores por defectoGUI
				nSliderPos1 = 0;
				nSliderPos2 = 0;
				nSliderPos3 = 0;
			}
		}
		//SCROLLS PARAIZQUIERDA
		if(slider1Elementos > 3)
		{				
			// Left arrows show while a row is scrolled right of its start, and each press steps
			// back one 128-unit item.
			if(scrollPosition[0].x > 0)
			{
				if ( GUI.Button(new Rect (205,220,42,128), izq,GUIStyle.none))
				{
					scrollPosition[0].x = scrollPosition[0].x - 128;
				}	
			}
		}
		
		if(slider2Elementos > 3)
		{				
			if(scrollPosition[1].x > 0)
			{
				if ( GUI.Button(new Rect (205,350,42,128), izq,GUIStyle.none))
				{
					scrollPosition[1].x = scrollPosition[1].x - 128;
				}	
			}
		}
		
		if(slider3Elementos > 3)
		{				
			if(scrollPosition[2].x > 0)
			{
				if ( GUI.Button(new Rect (205,480,42,128), izq,GUIStyle.none))
				{
					scrollPosition[2].x = scrollPosition[2].x - 128;
				}	
			}
		}
		
		
		//SCROLLS PARADERECHA
		
		if(slider1Elementos > 3)
		{			
			// Right arrows show while the offset is below (count - 3) × 128, the offset where the
			// last three items fill the 384-unit view. Example: 5 items allow offsets 0, 128 and
			// 256.
			if(scrollPosition[0].x < (slider1Elementos - 3)*128 )
			{
				if ( GUI.Button(new Rect (637,220,42,128), der,GUIStyle.none))
				{
					scrollPosition[0].x = scrollPosition[0].x + 128;
				}
			}
		}
		
		if(slider2Elementos > 3)
		{			
			if(scrollPosition[1].x < (slider2Elementos - 3)*128 )
			{
				if ( GUI.Button(new Rect (637,350,42,128), der,GUIStyle.none))
				{
					scrollPosition[1].x = scrollPosition[1].x + 128;
				}
			}
		}
		
		if(slider3Elementos > 3)
		{			
			if(scrollPosition[2].x < (slider3Elementos - 3)*128 )
			{
				if ( GUI.Button(new Rect (637,480,42,128), der,GUIStyle.none))
				{
					scrollPosition[2].x = scrollPosition[2].x + 128;
				}
			}
		}
		
		
		
		
		// Family 1: the first row picks the mask (0–3), the second the pattern and the third the
		// accessory. Each row redraws its thumbnails on every call, swapping in the _p image of
		// the selected item.
		if(seleccionTipo == 1)//menu venetian
		{
			//slider PRIMERO tipo venetian
			GUILayout.BeginArea (new Rect((250),(220),(384),128));
			scrollPosition[0] = GUILayout.BeginScrollView(scrollPosition[0],GUIStyle.none,GUIStyle.none);
			
			GUILayout.BeginHorizontal();
			{
				
				textura1 = (Texture2D)m01_01;
				textura2 = (Texture2D)m01_02;
				textura3 = (Texture2D)m01_03;
				textura4 = (Texture2D)m01_04;
				//poner imagen de seleccionada
				if(nSliderPos1 == 0)
					textura1 = (Texture2D)m01_01_p;
				if(nSliderPos1 == 1)
					textura2 = (Texture2D)m01_02_p;
				if(nSliderPos1 == 2)
					textura3 = (Texture2D)m01_03_p;
				if(nSliderPos1 == 3)
					textura4 = (Texture2D)m01_04_p;
				
				slider1Elementos= 4;//numero elemento
				
				// Picking a mask resets pattern and accessory to their first item, since the rows
				// below depend on the mask.
				if(GUILayout.Button(textura1,GUIStyle.none))
				{
					nSliderPos1 = 0;
					
					//valores por defectoGUI
					nSliderPos2 = 0;
					nSliderPos3 = 0;
					
					numeroMascaraSeleccionada = 0;
					
					if(click==0){
						AnimadorMascara(nSliderPos1);	
					}	
				}
				
				if(GUILayout.Button(textura2,GUIStyle.none))
				{
					nSliderPos1 = 1;
					
					
					//valores por defectoGUI
					nSliderPos2 = 0;
					nSliderPos3 = 0;
					
					numeroMascaraSeleccionada = 1;
					if(click==0){
					AnimadorMascara(nSliderPos1);
					}
				}
				
				if(GUILayout.Button(textura3,GUIStyle.none))
				{
					nSliderPos1 = 2;
					
					
					
					//valores por defectoGUI
					nSliderPos2 = 0;
					nSliderPos3 = 0;
					
					numeroMascaraSeleccionada = 2;
					if(click==0){
					AnimadorMascara(nSliderPos1);
					}
				}
				if(GUILayout.Button(textura4,GUIStyle.none))
				{
					nSliderPos1 = 3;					
					
					
					//valores por defectoGUI
					nSliderPos2 = 0;
					nSliderPos3 = 0;					
					numeroMascaraSeleccionada = 3;
					if(click==0){
					AnimadorMascara(nSliderPos1);
					}
				}
				
			} GUILayout.EndHorizontal();
			// EndScrollView and EndArea must pair with the Begin calls above within the same call,
			// or GUILayout reports mismatched groups.
			GUILayout.EndScrollView();
			GUILayout.EndArea();	
			
			
			//VENTANAS 2d
			if(nSliderPos1 == 1 || nSliderPos1== 0)
			{
				//slider SEGUNDO tipo venetian
				////El 1 y 0 tienen cierres y ral igual que los 4 ultimos
				GUILayout.BeginArea (new Rect((250),(350),(384),165));
				scrollPosition[1] = GUILayout.BeginScrollView(scrollPosition[1],GUIStyle.none,GUIStyle.none);
				
				GUILayout.BeginHorizontal();//HORIZONTAL
				{
					// Masks 0 and 1 offer five patterns, mask 2 four and mask 3 three, all drawn
					// from the same m01_1x thumbnail set.
					textura1 = (Texture2D)m01_11;
					textura2 = (Texture2D)m01_12;
					textura3 = (Texture2D)m01_13;
					textura4 = (Texture2D)m01_14;
					textura5 = (Texture2D)m01_15;
					//poner imagen de seleccionada						
					if(nSliderPos2 == 0)
						textura1 = (Texture2D)m01_11_p;
					if(nSliderPos2 == 1)
						textura2 = (Texture2D)m01_12_p;
					if(nSliderPos2 == 2)
						textura3 = (Texture2D)m01_13_p;
					if(nSliderPos2 == 3)
						textura4 = (Texture2D)m01_14_p;
					if(nSliderPos2 == 4)
						textura5 = (Texture2D)m01_15_p;
					
					slider2Elementos  = 5;//numero elemento
					
					if(GUILayout.Button(textura1,GUIStyle.none))
					{
						nSliderPos2 = 0;
						
						
						
					}
					
					if(GUILayout.Button(textura2,GUIStyle.none))
					{
						nSliderPos2 = 1;
					}
					
					if(GUILayout.Button(textura3,GUIStyle.none))
					{
						nSliderPos2 = 2;
					}
					
					if(GUILayout.Button(textura4,GUIStyle.none))
					{
						nSliderPos2 = 3;
					}
					if(GUILayout.Button(textura5,GUIStyle.none))
					{
						nSliderPos2 = 4;
					}
				} GUILayout.EndHorizontal();//HORIZONTAL
				GUILayout.EndScrollView();
				GUILayout.EndArea();
				
				
			}
			

			if(nSliderPos1 == 2)
			{
				//slider SEGUNDO tipo venetian
				GUILayout.BeginArea (new Rect((250),(350),(384),165));
				scrollPosition[1] = GUILayout.BeginScrollView(scrollPosition[1],GUIStyle.none,GUIStyle.none);
				
				GUILayout.BeginHorizontal();//HORIZONTAL
				{
					textura1 = (Texture2D)m01_11;
					textura2 = (Texture2D)m01_12;
					textura3 = (Texture2D)m01_13;
					textura4 = (Texture2D)m01_14;
					//poner imagen de seleccionada						
					if(nSliderPos2 == 0)
						textura1 = (Texture2D)m01_11_p;
					if(nSliderPos2 == 1)
						textura2 = (Texture2D)m01_12_p;
					if(nSliderPos2 == 2)
						textura3 = (Texture2D)m01_13_p;
					if(nSliderPos2 == 3)
						textura4 = (Texture2D)m01_14_p;
					
					slider2Elementos  = 4;//numero elemento
					
					if(GUILayout.Button(textura1,GUIStyle.none))
					{
						nSliderPos2 = 0;
						
						
						
					}
					
					if(GUILayout.Button(textura2,GUIStyle.none))
					{
						nSliderPos2 = 1;
					}
					
					if(GUILayout.Button(textura3,GUIStyle.none))
					{
						nSliderPos2 = 2;
					}
					
					if(GUILayout.Button(textura4,GUIStyle.none))
					{
						nSliderPos2 = 3;
					}
					
				} GUILayout.EndHorizontal();//HORIZONTAL
				GUILayout.EndScrollView();
				GUILayout.EndArea();
			}
			
			
			if(nSliderPos1 == 3)
			{
				//slider SEGUNDO tipo venetian
				GUILayout.BeginArea (new Rect((250),(350),(384),165));
				scrollPosition[1] = GUILayout.BeginScrollView(scrollPosition[1],GUIStyle.none,GUIStyle.none);
				
				GUILayout.BeginHorizontal();//HORIZONTAL
				{
					textura1 = (Texture2D)m01_11;
					textura2 = (Texture2D)m01_12;
					textura3 = (Texture2D)m01_13;
					//poner imagen de seleccionada						
					if(nSliderPos2 == 0)
						textura1 = (Texture2D)m01_11_p;
					if(nSliderPos2 == 1)
						textura2 = (Texture2D)m01_12_p;
					if(nSliderPos2 == 2)
						textura3 = (Texture2D)m01_13_p;
					
					slider2Elementos  = 3;//numero elemento
					
					if(GUILayout.Button(textura1,GUIStyle.none))
					{
						nSliderPos2 = 0;
						
						
						
					}
					
					if(GUILayout.Button(textura2,GUIStyle.none))
					{
						nSliderPos2 = 1;
					}
					
					if(GUILayout.Button(textura3,GUIStyle.none))
					{
						nSliderPos2 = 2;
					}
					
				} GUILayout.EndHorizontal();//HORIZONTAL
				GUILayout.EndScrollView();
				GUILayout.EndArea();
			}
			
			
			//ACCESORIOS VENETIAN
			//slider TERCERO tipo venetian
			GUILayout.BeginArea (new Rect((250),(480),(384),165));
			// Accessory row for family 1: two items for every mask.
			scrollPosition[2] = GUILayout.BeginScrollView(scrollPosition[2],GUIStyle.none,GUIStyle.none);
			
			GUILayout.BeginHorizontal();
			{
				
				textura1 = (Texture2D)m01_21;
				textura2 = (Texture2D)m01_22;
				
				//poner imagen de seleccionada
				if(nSliderPos3 == 0)
					textura1 = (Texture2D)m01_21_p;
				if(nSliderPos3 == 1)
					textura2 = (Texture2D)m01_22_p;
				
				
				slider3Elementos = 2;//numero elemento
				
				if(GUILayout.Button(textura1,GUIStyle.none))
				{
					nSliderPos3 = 0;
					
					
				}
				
				if(GUILayout.Button(textura2,GUIStyle.none))
				{
					nSliderPos3 = 1;
				}
				
			} GUILayout.EndHorizontal();
			GUILayout.EndScrollView();
			GUILayout.EndArea();	
			
			
			
		}//fin menu venetian
		
		
		
		else if(seleccionTipo == 2)//MEXICAN
		{//inicio mexican
			
			
			//slider menu PRIMERO tipo mexican
			GUILayout.BeginArea (new Rect((250) ,(220) ,(384),128));
			// Family 2 mirrors family 1 with masks 4–7, so each button passes nSliderPos1 + 4.
			scrollPosition[0] = GUILayout.BeginScrollView(scrollPosition[0],GUIStyle.none,GUIStyle.none);
			
			GUILayout.BeginHorizontal();
			{
				
				textura1 = (Texture2D)m02_01;
				textura2 = (Texture2D)m02_02;
				textura3 = (Texture2D)m02_03;
				textura4 = (Texture2D)m02_04;
				
				//poner imagen de seleccionada
				if(nSliderPos1 == 0)
					textura1 = (Texture2D)m02_01_p;
				if(nSliderPos1 == 1)
					textura2 = (Texture2D)m02_02_p;
				if(nSliderPos1 == 2)
					textura3 = (Texture2D)m02_03_p;
				if(nSliderPos1 == 3)
					textura4 = (Texture2D)m02_04_p;
				
				
				slider1Elementos = 4;//numero elemento
				
				
				if(GUILayout.Button(textura1,GUIStyle.none))//sin ral
				{
					nSliderPos1 = 0;
					
					//valores por defectoGUI
					nSliderPos2 = 0;
					nSliderPos3 = 0;
					
					// numeroMascaraSeleccionada is set before AnimadorMascara, so gestures follow
					// the chosen mask even when it was already shown.
					numeroMascaraSeleccionada = 4;
					if(click==0){
					AnimadorMascara(nSliderPos1 + 4);
					}
				}
				
				if(GUILayout.Button(textura2,GUIStyle.none))//sin ral
				{
					nSliderPos1 = 1;
					
					//valores por defectoGUI
					nSliderPos2 = 0;
					nSliderPos3 = 0;
					
					numeroMascaraSeleccionada = 5;
					if(click==0){
					AnimadorMascara(nSliderPos1 + 4);
					}
				}
				
				if(GUILayout.Button(textura3,GUIStyle.none))//con ral
				{
					nSliderPos1 = 2;
					
					
					//valores por defectoGUI
					nSliderPos2 = 0;
					nSliderPos3 = 0;
					
					numeroMascaraSeleccionada = 6;
					if(click==0){
					AnimadorMascara(nSliderPos1 + 4);
					}
				}
				
				if(GUILayout.Button(textura4,GUIStyle.none))//con ral
				{
					nSliderPos1 = 3;
					
					
					//valores por defectoGUI
					nSliderPos2 = 0;
					nSliderPos3 = 0;
					
					numeroMascaraSeleccionada = 7;
					if(click==0){
					AnimadorMascara(nSliderPos1 + 4);
					}
				}
				
			} GUILayout.EndHorizontal();
			GUILayout.EndScrollView();
			GUILayout.EndArea();											
			
			
			//2D MEXICAN
			 if(nSliderPos1 == 0 || nSliderPos1 == 1)
			{
				//slider SEGUNDO tipo mexican
				GUILayout.BeginArea (new Rect((250),(350),(384),165));
				// Masks 4 and 5 offer six patterns (m02_11–m02_16) and four accessories
				// (m02_21–m02_24).
				scrollPosition[1] = GUILayout.BeginScrollView(scrollPosition[1],GUIStyle.none,GUIStyle.none);
				
				GUILayout.BeginHorizontal();
				{
					textura1 = (Texture2D)m02_11;
					textura2 = (Texture2D)m02_12;
					textura3 = (Texture2D)m02_13;
					textura4 = (Texture2D)m02_14;
					textura5 = (Texture2D)m02_15;
					textura6 = (Texture2D)m02_16;
					
					
					//poner imagen de seleccionada
					if(nSliderPos2 == 0)
						textura1 = (Texture2D)m02_11_p;
					if(nSliderPos2 == 1)
						textura2 = (Texture2D)m02_12_p;
					if(nSliderPos2 == 2)
						textura3 = (Texture2D)m02_13_p;
					if(nSliderPos2 == 3)
						textura4 = (Texture2D)m02_14_p;
					if(nSliderPos2 == 4)
						textura5 = (Texture2D)m02_15_p;
					if(nSliderPos2 == 5)
						textura6 = (Texture2D)m02_16_p;
					
					
					slider2Elementos = 6;//numero elemento
					
					if(GUILayout.Button(textura1,GUIStyle.none))
					{
						nSliderPos2 = 0;
						
						
					}
					
					if(GUILayout.Button(textura2,GUIStyle.none))
					{
						nSliderPos2 = 1;
					}
					
					if(GUILayout.Button(textura3,GUIStyle.none))
					{
						nSliderPos2 = 2;
					}
					
					if(GUILayout.Button(textura4,GUIStyle.none))
					{
						nSliderPos2 = 3;
					}
					
					if(GUILayout.Button(textura5,GUIStyle.none))
					{
						nSliderPos2 = 4;
					}
					
					if(GUILayout.Button(textura6,GUIStyle.none))
					{
						nSliderPos2 = 5;
					}
				} GUILayout.EndHorizontal();
				GUILayout.EndScrollView();
				GUILayout.EndArea();									
				
				//SLIDE TERCERO TIPO MEXICAN
				GUILayout.BeginArea (new Rect((250),(480),(384),165));				
				scrollPosition[2] = GUILayout.BeginScrollView(scrollPosition[2],GUIStyle.none,GUIStyle.none);
				
				GUILayout.BeginHorizontal();
				{
					textura1 = (Texture2D)m02_21;
					textura2 = (Texture2D)m02_22;
					textura3 = (Texture2D)m02_23;
					textura4 = (Texture2D)m02_24;					
					//poner imagen de seleccionada						
					if(nSliderPos3 == 0)
						textura1 = (Texture2D)m02_21_p;
					if(nSliderPos3 == 1)
						textura2 = (Texture2D)m02_22_p;
					if(nSliderPos3 == 2)
						textura3 = (Texture2D)m02_23_p;
					if(nSliderPos3 == 3)
						textura4 = (Texture2D)m02_24_p;
					
					
					slider3Elementos = 4;//numero elemento
					
					if(GUILayout.Button(textura1,GUIStyle.none))
					{
						nSliderPos3 = 0;
						
						
					}
					
					if(GUILayout.Button(textura2,GUIStyle.none))
					{
						nSliderPos3 = 1;
					}
					
					if(GUILayout.Button(textura3,GUIStyle.none))
					{
						nSliderPos3 = 2;
					}
					
					if(GUILayout.Button(textura4,GUIStyle.none))
					{
						nSliderPos3 = 3;
					}
				} GUILayout.EndHorizontal();	
				GUILayout.EndScrollView();
				GUILayout.EndArea();
			}
			
			if(nSliderPos1 == 2)
			{
				//comun			
				
				GUILayout.BeginArea (new Rect((250),(350),(384),165));
				// Mask 6 offers seven patterns from the m02_3x set and two accessories; mask 7
				// further down offers the first six of those patterns and the same two
				// accessories.
				scrollPosition[1] = GUILayout.BeginScrollView(scrollPosition[1],GUIStyle.none,GUIStyle.none);
				
				GUILayout.BeginHorizontal();
				{
					textura1 = (Texture2D)m02_31;
					textura2 = (Texture2D)m02_32;
					textura3 = (Texture2D)m02_33;
					textura4 = (Texture2D)m02_34;
					textura5 = (Texture2D)m02_35;
					textura6 = (Texture2D)m02_36;
					textura7 = (Texture2D)m02_37;
					
					
					//poner imagen de seleccionada
					if(nSliderPos2 == 0)
						textura1 = (Texture2D)m02_31_p;
					if(nSliderPos2 == 1)
						textura2 = (Texture2D)m02_32_p;
					if(nSliderPos2 == 2)
						textura3 = (Texture2D)m02_33_p;
					if(nSliderPos2 == 3)
						textura4 = (Texture2D)m02_34_p;
					if(nSliderPos2 == 4)
						textura5 = (Texture2D)m02_35_p;
					if(nSliderPos2 == 5)
						textura6 = (Texture2D)m02_36_p;
					if(nSliderPos2 == 6)
						textura7 = (Texture2D)m02_37_p;	
					
					
					slider2Elementos = 7;//numero elemento
					
					if(GUILayout.Button(textura1,GUIStyle.none))
					{
						nSliderPos2 = 0;
						
						
					}
					
					if(GUILayout.Button(textura2,GUIStyle.none))
					{
						nSliderPos2 = 1;
					}
					
					if(GUILayout.Button(textura3,GUIStyle.none))
					{
						nSliderPos2 = 2;
					}
					
					if(GUILayout.Button(textura4,GUIStyle.none))
					{
						nSliderPos2 = 3;
					}
					
					if(GUILayout.Button(textura5,GUIStyle.none))
					{
						nSliderPos2 = 4;
					}
					
					if(GUILayout.Button(textura6,GUIStyle.none))
					{
						nSliderPos2 = 5;
					}
					
					if(GUILayout.Button(textura7,GUIStyle.none))
					{
						nSliderPos2 = 6;
					}
				} GUILayout.EndHorizontal();
				GUILayout.EndScrollView();
				GUILayout.EndArea();
				
				//tercero
				//SLIDE TERCERO TIPO MEXICAN
				GUILayout.BeginArea (new Rect((250),(480),(384),165));
				scrollPosition[2] = GUILayout.BeginScrollView(scrollPosition[2],GUIStyle.none,GUIStyle.none);
				
				GUILayout.BeginHorizontal();
				{
					textura1 = (Texture2D)m02_41;
					textura2 = (Texture2D)m02_42;
					
					
					//poner imagen de seleccionada						
					if(nSliderPos3 == 0)
						textura1 = (Texture2D)m02_41_p;
					if(nSliderPos3 == 1)
						textura2 = (Texture2D)m02_42_p;
					
					
					slider3Elementos = 2;//numero elemento
					
					if(GUILayout.Button(textura1,GUIStyle.none))
					{
						nSliderPos3 = 0;
						
						
					}
					
					if(GUILayout.Button(textura2,GUIStyle.none))
					{
						nSliderPos3 = 1;
					}
					
				} GUILayout.EndHorizontal();	
				GUILayout.EndScrollView();
				GUILayout.EndArea();
			}
			
			if(nSliderPos1 == 3)
			{//comun			
				
				GUILayout.BeginArea (new Rect((250),(350),(384),165));
				scrollPosition[1] = GUILayout.BeginScrollView(scrollPosition[1],GUIStyle.none,GUIStyle.none);
				
				GUILayout.BeginHorizontal();
				{
					textura1 = (Texture2D)m02_31;
					textura2 = (Texture2D)m02_32;
					textura3 = (Texture2D)m02_33;
					textura4 = (Texture2D)m02_34;
					textura5 = (Texture2D)m02_35;
					textura6 = (Texture2D)m02_36;
					
					//poner imagen de seleccionada
					if(nSliderPos2 == 0)
						textura1 = (Texture2D)m02_31_p;
					if(nSliderPos2 == 1)
						textura2 = (Texture2D)m02_32_p;
					if(nSliderPos2 == 2)
						textura3 = (Texture2D)m02_33_p;
					if(nSliderPos2 == 3)
						textura4 = (Texture2D)m02_34_p;
					if(nSliderPos2 == 4)
						textura5 = (Texture2D)m02_35_p;
					if(nSliderPos2 == 5)
						textura6 = (Texture2D)m02_36_p;
					
					
					slider2Elementos = 6;//numero elemento
					
					if(GUILayout.Button(textura1,GUIStyle.none))
					{
						nSliderPos2 = 0;
						
						
					}
					
					if(GUILayout.Button(textura2,GUIStyle.none))
					{
						nSliderPos2 = 1;
					}
					
					if(GUILayout.Button(textura3,GUIStyle.none))
					{
						nSliderPos2 = 2;
					}
					
					if(GUILayout.Button(textura4,GUIStyle.none))
					{
						nSliderPos2 = 3;
					}
					
					if(GUILayout.Button(textura5,GUIStyle.none))
					{
						nSliderPos2 = 4;
					}
					
					if(GUILayout.Button(textura6,GUIStyle.none))
					{
						nSliderPos2 = 5;
					}
				} GUILayout.EndHorizontal();
				GUILayout.EndScrollView();
				GUILayout.EndArea();
				
				//tercero
				//SLIDE TERCERO TIPO MEXICAN
				GUILayout.BeginArea (new Rect((250),(480),(384),165));
				scrollPosition[2] = GUILayout.BeginScrollView(scrollPosition[2],GUIStyle.none,GUIStyle.none);
				
				GUILayout.BeginHorizontal();
				{
					textura1 = (Texture2D)m02_41;
					textura2 = (Texture2D)m02_42;
					
					
					//poner imagen de seleccionada						
					if(nSliderPos3 == 0)
						textura1 = (Texture2D)m02_41_p;
					if(nSliderPos3 == 1)
						textura2 = (Texture2D)m02_42_p;
					
					
					slider3Elementos = 2;//numero elemento
					
					if(GUILayout.Button(textura1,GUIStyle.none))
					{
						nSliderPos3 = 0;
						
						
					}
					
					if(GUILayout.Button(textura2,GUIStyle.none))
					{
						nSliderPos3 = 1;
					}
					
				} GUILayout.EndHorizontal();	
				GUILayout.EndScrollView();
				GUILayout.EndArea();
			}
		}//fin else if
		
		// One swatch beside each row. Pressing it opens the palette for that mask child and saves
		// the swatch colour and the child's material colour for cancel; the mask index is
		// nSliderPos1, plus 4 in family 2.
		if ( GUI.Button(new Rect (700, 255, 72, 51), cuadrado1))
		{						
			ventana = true;	
			indiceColorPicker = 0;
			originalCuadrado = cuadrado1.GetPixel(0,0);
			original = mascara[seleccionTipo == 2 ? nSliderPos1 + 4 : nSliderPos1].transform.GetChild(indiceColorPicker).renderer.material.color;					
			
		}
		if ( GUI.Button(new Rect (700, 385, 72, 51), cuadrado2))
		{						
			ventana = true;	
			indiceColorPicker = 1;
			originalCuadrado = cuadrado2.GetPixel(0,0);
			original = mascara[seleccionTipo == 2 ? nSliderPos1 + 4 : nSliderPos1].transform.GetChild(indiceColorPicker).renderer.material.color;
		}
		if ( GUI.Button(new Rect (700, 515, 72, 51), cuadrado3))
		{						
			ventana = true;	
			indiceColorPicker = 2;
			originalCuadrado = cuadrado3.GetPixel(0,0);
			original = mascara[seleccionTipo == 2 ? nSliderPos1 + 4 : nSliderPos1].transform.GetChild(indiceColorPicker).renderer.material.color;
		}
		
		//SELECCION MASCARA
		
		//NO LO BORRES
		//guardamos string todo mascaras
		if(seleccionTipo == 1)//venetian
		{
			// Paths are rebuilt and loaded on every OnGUI call from the three selections, with
			// each item number written after a literal 0. Example: nSliderPos1 1, nSliderPos2 2
			// and nSliderPos3 0 give "MASK TEXTURES/01_02/01_02_03" for child 1 and "MASK
			// TEXTURES/01_02/01_02_03_01" for child 2. Resources.Load returns null for a missing
			// path, which clears the texture.
			stringMascaraSeleccionAnt = "MASK TEXTURES/01_0" + (nSliderPos1+ 1).ToString ()+ "/01_0" +  (nSliderPos1 + 1).ToString () + "_0" + (nSliderPos2 + 1).ToString ();
			mascara[nSliderPos1].transform.GetChild(1).renderer.material.mainTexture = (Texture2D)Resources.Load(stringMascaraSeleccionAnt, typeof(Texture2D));
			
			stringMascaraSeleccionDib = "MASK TEXTURES/01_0" +(nSliderPos1 + 1).ToString () + "/01_0"  + (nSliderPos1 + 1).ToString () + "_0" + (nSliderPos2 + 1).ToString ()+ "_0" + (nSliderPos3 + 1).ToString ();
			mascara[nSliderPos1].transform.GetChild(2).renderer.material.mainTexture = (Texture2D)Resources.Load(stringMascaraSeleccionDib, typeof(Texture2D));
		}
		if(seleccionTipo == 2)//mexican
		{
			if(nSliderPos1 == 0 || nSliderPos1 == 1)
			{
				stringMascaraSeleccionAnt = "MASK TEXTURES/02_0" + (nSliderPos1 + 1).ToString ()+ "/02_0" +  (nSliderPos1 + 1).ToString () + "_0" + (nSliderPos2 + 1).ToString ();
				mascara[nSliderPos1 + 4].transform.GetChild(1).renderer.material.mainTexture = (Texture2D)Resources.Load(stringMascaraSeleccionAnt, typeof(Texture2D));
				
				// In family 2 the accessory path has a literal 0 where family 1 has the pattern
				// number, so the accessory does not depend on the pattern. Example: nSliderPos1 0
				// and nSliderPos3 1 give "MASK TEXTURES/02_01/02_01_00_02".
				stringMascaraSeleccionDib = "MASK TEXTURES/02_0" + (nSliderPos1 + 1).ToString () + "/02_0"  + (nSliderPos1 + 1).ToString () + "_0"  + 0 + "_0" + (nSliderPos3 + 1).ToString ();
				mascara[nSliderPos1 +4 ].transform.GetChild(2).renderer.material.mainTexture = (Texture2D)Resources.Load(stringMascaraSeleccionDib, typeof(Texture2D));
			}
			if(nSliderPos1 == 2 || nSliderPos1 == 3)
			{
				stringMascaraSeleccionAnt = "MASK TEXTURES/02_0" + (nSliderPos1 + 1).ToString ()+ "/02_0" +  (nSliderPos1 + 1).ToString () + "_0" + (nSliderPos2 + 1).ToString ();
				mascara[nSliderPos1 + 4].transform.GetChild(1).renderer.material.mainTexture = (Texture2D)Resources.Load(stringMascaraSeleccionAnt, typeof(Texture2D));
				
				stringMascaraSeleccionDib = "MASK TEXTURES/02_0" + (nSliderPos1 + 1).ToString () + "/02_0"  + (nSliderPos1 + 1).ToString () + "_0"  + 0 + "_0" + (nSliderPos3 + 1).ToString ();
				mascara[nSliderPos1 + 4].transform.GetChild(2).renderer.material.mainTexture = (Texture2D)Resources.Load(stringMascaraSeleccionDib, typeof(Texture2D));
			}
			
		}
		
		
		//MENU 4 OPCIONES pulsado y volver a ocultar
		
		if ( GUI.Button (new Rect(40, 90,138, 121), botonMenu1,GUIStyle.none))//upload from gallery
		{
			//sendMessage
			Reciver1.SendMessage("GetImageFromGallery", SendMessageOptions.DontRequireReceiver);
			// Each media button messages Reciver1 without requiring a receiver, then reports the
			// action through the component on CAMERA_mascara.
			GameObject.Find ("CAMERA_mascara").GetComponent ("AdMob").SendMessage("sendAnalyticsGallery");
			
		}
		
		
		if ( GUI.Button (new Rect(40, 220,138, 121), botonMenu3,GUIStyle.none))//take a photo
		{
			//sendMessage
			Reciver1.SendMessage("GetImageFromCamera", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("CAMERA_mascara").GetComponent ("AdMob").SendMessage("sendAnalyticsPhoto");

		}
		//texto de tipo y tamaño
		
		
		
		GUI.skin.label.fontSize = 65;		
		GUI.Label(new Rect(252,120,380,70),stringTipo);
		// fontSize 0 restores the font's default size; the label style belongs to the shared skin,
		// so leaving it at 65 would enlarge every later label.
		GUI.skin.label.fontSize = 0;
		}
		
		else
		{
			// Share panel: the buttons start EsconderYMostrar with 1 for saving to the gallery,
			// and with 2 or 3 for the two share actions.
			GUI.DrawTexture(new Rect(188, 120,424,157),shareLogo);
			
			GUI.TextArea(new Rect(60, 300,176,90),"SAVE TO GALLERY");
			if ( GUI.Button(new Rect(60, 410,176,152),shareGaleria,GUIStyle.none))//SHARE
			{
				StartCoroutine(EsconderYMostrar(1));
				

			}
			GUI.TextArea(new Rect(295, 300,220,90),"FACEBOOK");
			if ( GUI.Button(new Rect(312, 410,176,152),shareFacebook,GUIStyle.none))//SHARE
			{
				StartCoroutine(EsconderYMostrar(2));
				
			}
				GUI.TextArea(new Rect(564, 300,176,90),"SHARE");
			if ( GUI.Button(new Rect(564, 410,176,152),shareShare,GUIStyle.none))//SHARE
			{
				StartCoroutine(EsconderYMostrar(3));
			}
			
		}//fin de lo qie eque se paa la otra opcion
		
	}
	
	/// <summary>
	/// Palette window callback. While the picker is held, the colour under the finger goes into
	/// cubecol and onto the edited child of the current mask, and every call repaints the edited
	/// swatch with cubecol. Cancel restores the saved colours and closes; OK just closes.
	/// </summary>
	public  void ventanaElementos(int windowID)
	{
		GUI.DrawTexture(new Rect(0,0,466,420),fondoNegro);
		
		
		
		
		
		//PALETA DE COLORES CUADRADO
		if(GUI.RepeatButton(new Rect(xColorPicker, yColorPicker, 346 ,346), colorPicker,GUIStyle.none))
		{
			
			// coordinates of the click point inside the texture
			Vector2 pos = Event.current.mousePosition;
			// GUI.RepeatButton is true on each event while held, so dragging updates the colour
			// continuously. mousePosition is window-local, and GUI y grows downward while texture
			// y grows upward, hence 346 - y. Example: (160, 105) gives x 100 and y 100, read as
			// pixel (100, 246). GetPixel needs a readable texture.
			int x = (int)(pos.x - xColorPicker);
			int y = (int)(pos.y - yColorPicker);
			
			Color pixelCol = colorPicker.GetPixel(x,346 - y); 
			
			
			cubecol = pixelCol;
			if(seleccionTipo == 1)//venetian
				mascara[nSliderPos1].transform.GetChild(indiceColorPicker).renderer.material.color = cubecol;
			if(seleccionTipo == 2)//mexican
				mascara[nSliderPos1 + 4].transform.GetChild(indiceColorPicker).renderer.material.color = cubecol;
			
		}
		
		
		
		
		// cubecol carries over between palette openings, so from the moment the palette opens, the
		// swatch being edited shows the last picked colour until a new pick or a cancel.
		for(int y=0;y<cuadrado1.height;y++)
		{
			for(int x=0;x<cuadrado1.width;x++)
			{
				if(indiceColorPicker == 0)
					cuadrado1.SetPixel(x, y,cubecol);
				if(indiceColorPicker == 1)
					cuadrado2.SetPixel(x, y,cubecol);
				if(indiceColorPicker == 2)
					cuadrado3.SetPixel(x, y,cubecol);
			}
		}
		cuadrado1.Apply();
		cuadrado2.Apply();
		cuadrado3.Apply();
		
		//ok y cancel
		if ( GUI.Button(new Rect(150, 350, 80, 80), okcancel,GUIStyle.none))//cancel
		{
			if(seleccionTipo == 1)//venetian
				mascara[nSliderPos1].transform.GetChild(indiceColorPicker).renderer.material.color = original;	
			if(seleccionTipo == 2)//mexican
				mascara[nSliderPos1 + 4].transform.GetChild(indiceColorPicker).renderer.material.color = original;	
			
			// Cancel refills the swatch with the colour read from its pixel (0,0) when the palette
			// opened.
			for(int y=0;y<cuadrado1.height;y++)
			{
				for(int x=0;x<cuadrado1.width;x++)
				{
					if(indiceColorPicker == 0)
						cuadrado1.SetPixel(x, y,originalCuadrado);
					if(indiceColorPicker == 1)
						cuadrado2.SetPixel(x, y,originalCuadrado);
					if(indiceColorPicker == 2)
						cuadrado3.SetPixel(x, y,originalCuadrado);
				}
			}
			cuadrado1.Apply();
			cuadrado2.Apply();
			cuadrado3.Apply();
			
			ventana = false;
		}
		
		
		// OK keeps the current mask and swatch colours and only closes the palette.
		if ( GUI.Button(new Rect(245, 350, 80, 80), ok,GUIStyle.none))//OK
		{				
			ventana = false;
		}
	}
	
	/// <summary>
	/// Coroutine for the share buttons. It sends showInterstitial to the component on
	/// CAMERA_mascara, hides all drawn GUI and waits two seconds. It then messages the receiver for
	/// caso, reports the action, waits two more seconds and shows the GUI again. A caso other than
	/// 1–3 only hides and reshows the GUI.
	/// </summary>
	public IEnumerator EsconderYMostrar(int caso)
	{
		
		GameObject.Find ("CAMERA_mascara").GetComponent ("AdMob").SendMessage ("showInterstitial");
		
		
		booleanVisible = false;
		// The GUI stays hidden across both waits, so the receivers run while none of this class's
		// GUI is drawn.
		yield return new WaitForSeconds( 2 );
		if(caso == 1){
			Reciver1.SendMessage("SaveScreenshot", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("CAMERA_mascara").GetComponent ("AdMob").SendMessage("sendAnalyticsSaveScreenshot");}
		if(caso == 2){
			Reciver2.SendMessage("ShareFB", SendMessageOptions.DontRequireReceiver);
				GameObject.Find ("CAMERA_mascara").GetComponent ("AdMob").SendMessage("sendAnalyticsShareFB");}
		if(caso == 3){

			Reciver2.SendMessage("ShareScreehshot", SendMessageOptions.DontRequireReceiver);
			GameObject.Find ("CAMERA_mascara").GetComponent ("AdMob").SendMessage("sendAnalyticsShareScreehshot");
		}
		yield return new WaitForSeconds( 2 );
		booleanVisible =true;
	}
	
	
	//para asegurar que plano se destruye
	void OnDestroy()
	{
		// When this component is destroyed, it also destroys the object that Find returns for the
		// name Plane.
		Destroy(GameObject.Find("Plane"));
	}
	
}
