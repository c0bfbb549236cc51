/*
 * Plots heights y = f(x, z) over a square grid of particles and rewrites them every frame, with
 * optional grid-line objects. Start configures the stereo core when one is found, builds the
 * particles, spawns the grid lines and compiles a starting function. Update rebuilds the particles
 * when resolution changes and takes a new function from the attached InkBoxEquation when it
 * reports one. The function text comes from EqnParser and is compiled at run time by the
 * Mono.CSharp evaluator.
 */
using UnityEngine;

using System.Text.RegularExpressions;
using Mono.CSharp;

public class MenuGraph : MonoBehaviour {
	
	public int resolution = 10;
	private int currentResolution;
	private ParticleSystem.Particle[] points;
    private string stringToEdit;
    private InkBoxEquation inkbox;
	public System.Func<float,float,float> generatorFunc; 

	public float fWorldScale = 2.0f;
	public bool bGridEnabled;	
	public int gridResolution = 11;
	public GameObject prefabGridX;
	public GameObject prefabGridY;
	public GameObject prefabGridZ;
	private GameObject[] gridX;
	private GameObject[] gridY;
	private GameObject[] gridZ;
    public GUISkin guiSkin;

	// slider variables
	private float fSliderScaleX = 1.0f;
	private float fSliderScaleY = 1.0f;
	private float fSliderScaleZ = 1.0f;

	private Rect xLabelRect;
	private Rect yLabelRect;
	private Rect zLabelRect;

	private float halfWorldScale;
	private ZSCore zscore;

	void Start () {
		zscore = FindObjectOfType(typeof(ZSCore)) as ZSCore;
		if (zscore != null) {
			zscore.SetHeadTrackingEnabled (true);
			zscore.SetHeadTrackingScale (1.0f);
			zscore.SetInterPupillaryDistance (0.01f);
			zscore.SetStereoLevel (1f);
			zscore.SetWorldScale (10.0f);
			zscore.SetFieldOfViewScale (1f);
			zscore.SetZeroParallaxOffset (0f);
			zscore.SetNearClip (0.01f);
			zscore.SetFarClip (10000.0f);
		}
		// halfWorldScale must be set before CreatePoints, which uses it to centre the grid on the
		// origin.
		halfWorldScale = fWorldScale / 2f;

		CreatePoints();

        inkbox = GetComponent<InkBoxEquation>();
		gridX = new GameObject[gridResolution];
		gridZ = new GameObject[gridResolution];

		for(int i = 0; i < gridResolution; i++) {
			gridX[i] = Instantiate (prefabGridX) as GameObject;
			gridX[i].renderer.enabled = bGridEnabled;
			gridZ[i] = Instantiate (prefabGridZ) as GameObject;
			gridZ[i].renderer.enabled = bGridEnabled;

		}

		xLabelRect = new Rect(10,Screen.height-200, 200, 50);
		yLabelRect = new Rect(10,Screen.height-140, 200, 50);
		zLabelRect = new Rect(10,Screen.height-80, 200, 50);

		// Compiling here gives Update a function to call on its first frame.
		EvaluateEquation();
	}	
	void CreatePoints () {
		// Clamping to 2 keeps the spacing divisor, resolution - 1, from being zero.
		if(resolution < 2)
			resolution = 2;

		currentResolution = resolution;
		points = new ParticleSystem.Particle[resolution * resolution];
		SetPointInitialLocations ();
	}

	void SetPointInitialLocations(){
		// Example: fWorldScale 2 and resolution 10 give a spacing of 2/9 ≈ 0.22, so x and z run
		// from -1 to 1 in ten steps.
		float increment = fWorldScale / (resolution - 1);

		int i = 0;
		for(int x = 0; x < resolution; x++) {
			for(int z = 0; z < resolution; z++) {
				 
				Vector3 p = new Vector3(x * increment-halfWorldScale, 0f, z * increment - halfWorldScale);
				points[i].position = p;
				points[i].color = new Color (p.x,0f, p.z);
				points[i++].size = 0.1f;
			}
		}
	}

	void Update () {

		if(currentResolution != resolution){
			CreatePoints();
		}
		if (inkbox.HasNewEquation()) generatorFunc = inkbox.generatorFunc;
          

        float time = Time.timeSinceLevelLoad;
		// Heights are recomputed from each particle's fixed x and z, so nothing accumulates
		// between frames. The slider scales stretch the inputs and divide the output.
		for (int i = 0; i < points.Length; i++) { 
			Vector3 p = points[i].position;
			float x = p.x * fSliderScaleX;
			float z = p.z * fSliderScaleZ;
			p.y = generatorFunc(x,z) / fSliderScaleY;
			points[i].position = p;
			Color c = points[i].color;
			c.g = p.y; //this is the color used in the ripple translation
			points[i].color = c;
		}
		particleSystem.SetParticles(points,points.Length);

		if(bGridEnabled) {
			for(int i = 0; i < gridResolution; i++) {
				// Worked with the defaults (gridResolution 11, fWorldScale 2, slider scales 1): i
				// 0 gives n -0.55 and a position of -2.1, and i 10 gives n 0.45 and -0.1.
				float n = (i - .5f * (gridResolution)) / 10f;
				gridX[i].transform.position = new Vector3 ( 0, 0, ( fWorldScale * n - halfWorldScale) / fSliderScaleZ);
				gridZ[i].transform.position = new Vector3 ((fWorldScale * n - halfWorldScale)/ fSliderScaleX, 0, 0);
			}
		}
	}

	void OnGUI(){
	}

	public void EvaluateEquation () {
        string test = "sin[x]^2 + cos[z]^2";
        // There is only one line here; if several lines compiled, the last success would be kept.
        string[] lines = Regex.Split(test, "\n");
        foreach (string line in lines)
        {
            string eqnParseResult = EqnParser.ParseEquation(line);
            string funcToEval = "new Func<System.Single,System.Single,System.Single> ( (x,z) => ((System.Single)("+eqnParseResult+")) );";
            print(funcToEval);
            // The evaluator is re-initialised and given the using directives before each
            // evaluation, and its result is cast to the delegate. On any exception the text is
            // logged and generatorFunc keeps its previous value.
            try{
                Evaluator.Init(new string[0]);
                Extensions.Run("using System;");
                Extensions.Run("using UnityEngine;");
                this.generatorFunc = (System.Func<float,float,float>)Evaluator.Evaluate(funcToEval);
            }
            catch(System.Exception) {
                Debug.Log("Expression didn't parse: " + funcToEval);
            }
        }
    }
}
