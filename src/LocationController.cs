/*
 * Builds an endless upward chain of location pieces. Start loads the prefab variants into groups
 * keyed by short codes. Whenever no piece is pending, Update rolls which group may follow the last
 * chosen piece and picks a random prefab from that group. When a Respawn-tagged collider enters
 * the 2D trigger, the trigger spawns that prefab 200 units above the previous one and clears it so
 * Update picks again. The same trigger destroys every entering object that has neither raceAI nor
 * crashAI.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocationController : MonoBehaviour
{
    /// <summary>
    /// Prefab waiting to be spawned at the next Respawn trigger. It is both the chosen piece and
    /// the flag for picking: null means Update still has to choose one.
    /// </summary>
    public GameObject newLocation;
    /// <summary>
    /// Location whose LocationOptions decide the next group. On the first pick it is found in the
    /// scene by the location tag; after that it is the prefab last chosen, not the spawned copy.
    /// </summary>
    GameObject currentLocation;

    /// <summary>
    /// Prefab variants per group code. The codes must match the first field of the strings in
    /// LocationOptions.availableConnectLocations, or the lookup in Update fails.
    /// </summary>
    Dictionary<string, GameObject[]> locationVariants = new Dictionary<string, GameObject[]>();

    /// <summary>
    /// Y of the most recent spawn. Each spawn first adds 200, so the first piece lands at y 600,
    /// the next at 800, and so on.
    /// </summary>
    float lastGenPosition = 400.0f;

    /// <summary>
    /// Fills locationVariants once. Dictionary.Add throws on a repeated key, so each group code may
    /// be registered only once. Resources.Load resolves the path under a Resources folder and
    /// yields null for a missing asset, which would then sit in the group array as an entry that
    /// can be picked.
    /// </summary>
    void Start()
    {
        //Песок с песком
        List <GameObject> sand_sand = new List<GameObject>();
        sand_sand.Add(Resources.Load("prefabs/locations/sand/sand_001", typeof(GameObject)) as GameObject);
        sand_sand.Add(Resources.Load("prefabs/locations/sand/sand_002", typeof(GameObject)) as GameObject);
        sand_sand.Add(Resources.Load("prefabs/locations/sand/sand_002_01", typeof(GameObject)) as GameObject);
        sand_sand.Add(Resources.Load("prefabs/locations/sand/sand_003", typeof(GameObject)) as GameObject);
        sand_sand.Add(Resources.Load("prefabs/locations/sand/sand_004", typeof(GameObject)) as GameObject);
        sand_sand.Add(Resources.Load("prefabs/locations/sand/sand_004_01", typeof(GameObject)) as GameObject);
        locationVariants.Add("S", sand_sand.ToArray());

        //Песоко-земляк
        List<GameObject> sand_dirt = new List<GameObject>();
        sand_dirt.Add(Resources.Load("prefabs/locations/sand/sandToDirt_001", typeof(GameObject)) as GameObject);
        locationVariants.Add("SD", sand_dirt.ToArray());

        //Земляко-песок
        List<GameObject> dirt_sand = new List<GameObject>();
        dirt_sand.Add(Resources.Load("prefabs/locations/dirt/dirtToSand_001", typeof(GameObject)) as GameObject);
        dirt_sand.Add(Resources.Load("prefabs/locations/dirt/dirtToSand_001_01", typeof(GameObject)) as GameObject);
        locationVariants.Add("DS", dirt_sand.ToArray());

        //Земляк с землей
        List<GameObject> dirt_dirt = new List<GameObject>();
        dirt_dirt.Add(Resources.Load("prefabs/locations/dirt/dirt_001", typeof(GameObject)) as GameObject);
        dirt_dirt.Add(Resources.Load("prefabs/locations/dirt/dirt_001_01", typeof(GameObject)) as GameObject);
        dirt_dirt.Add(Resources.Load("prefabs/locations/dirt/dirt_002", typeof(GameObject)) as GameObject);
        dirt_dirt.Add(Resources.Load("prefabs/locations/dirt/dirt_002_01", typeof(GameObject)) as GameObject);
        dirt_dirt.Add(Resources.Load("prefabs/locations/dirt/dirt_002_02", typeof(GameObject)) as GameObject);
        dirt_dirt.Add(Resources.Load("prefabs/locations/dirt/dirt_003", typeof(GameObject)) as GameObject);
        dirt_dirt.Add(Resources.Load("prefabs/locations/dirt/dirt_003_01", typeof(GameObject)) as GameObject);
        dirt_dirt.Add(Resources.Load("prefabs/locations/dirt/dirt_004", typeof(GameObject)) as GameObject);
        dirt_dirt.Add(Resources.Load("prefabs/locations/dirt/dirt_005", typeof(GameObject)) as GameObject);
        dirt_dirt.Add(Resources.Load("prefabs/locations/dirt/dirt_006", typeof(GameObject)) as GameObject);
        dirt_dirt.Add(Resources.Load("prefabs/locations/dirt/dirt_007", typeof(GameObject)) as GameObject);
        locationVariants.Add("D", dirt_dirt.ToArray());

        //Земляко-разметка_пустота
        List<GameObject> dirt_roadNoMarkers = new List<GameObject>();
        dirt_roadNoMarkers.Add(Resources.Load("prefabs/locations/dirt/dirtToNoMarkers_001", typeof(GameObject)) as GameObject);
        dirt_roadNoMarkers.Add(Resources.Load("prefabs/locations/dirt/dirtToNoMarkers_001_01", typeof(GameObject)) as GameObject);
        locationVariants.Add("DRNM", dirt_roadNoMarkers.ToArray());

        //Разметка_пустота-земляко
        List<GameObject> roadNoMarkers_dirt = new List<GameObject>();
        roadNoMarkers_dirt.Add(Resources.Load("prefabs/locations/roadX10/noMarkersToDirt_001", typeof(GameObject)) as GameObject);
        roadNoMarkers_dirt.Add(Resources.Load("prefabs/locations/roadX10/noMarkersToDirt_001_01", typeof(GameObject)) as GameObject);
        locationVariants.Add("RNMD", roadNoMarkers_dirt.ToArray());

        //Разметка_пустота с разметкой_пустотой
        List<GameObject> roadNoMarkers_roadNoMarkers = new List<GameObject>();
        roadNoMarkers_roadNoMarkers.Add(Resources.Load("prefabs/locations/roadX10/noMarkers_001", typeof(GameObject)) as GameObject);
        roadNoMarkers_roadNoMarkers.Add(Resources.Load("prefabs/locations/roadX10/noMarkers_001_01", typeof(GameObject)) as GameObject);
        roadNoMarkers_roadNoMarkers.Add(Resources.Load("prefabs/locations/roadX10/noMarkers_002", typeof(GameObject)) as GameObject);
        roadNoMarkers_roadNoMarkers.Add(Resources.Load("prefabs/locations/roadX10/noMarkers_002_01", typeof(GameObject)) as GameObject);
        roadNoMarkers_roadNoMarkers.Add(Resources.Load("prefabs/locations/roadX10/noMarkers_002_02", typeof(GameObject)) as GameObject);
        roadNoMarkers_roadNoMarkers.Add(Resources.Load("prefabs/locations/roadX10/noMarkers_003", typeof(GameObject)) as GameObject);
        roadNoMarkers_roadNoMarkers.Add(Resources.Load("prefabs/locations/roadX10/noMarkers_003_01", typeof(GameObject)) as GameObject);
        roadNoMarkers_roadNoMarkers.Add(Resources.Load("prefabs/locations/roadX10/noMarkers_004", typeof(GameObject)) as GameObject);
        roadNoMarkers_roadNoMarkers.Add(Resources.Load("prefabs/locations/roadX10/noMarkers_004_01", typeof(GameObject)) as GameObject);
        roadNoMarkers_roadNoMarkers.Add(Resources.Load("prefabs/locations/roadX10/noMarkers_005", typeof(GameObject)) as GameObject);
        roadNoMarkers_roadNoMarkers.Add(Resources.Load("prefabs/locations/roadX10/noMarkers_005_01", typeof(GameObject)) as GameObject);
        locationVariants.Add("RNM", roadNoMarkers_roadNoMarkers.ToArray());

        //Разметка_пустота-разметка
        List<GameObject> roadNoMarkers_roadStandart = new List<GameObject>();
        roadNoMarkers_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/noMarkersToStandart_001", typeof(GameObject)) as GameObject);
        roadNoMarkers_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/noMarkersToStandart_001_01", typeof(GameObject)) as GameObject);
        locationVariants.Add("RNMR", roadNoMarkers_roadStandart.ToArray());

        //Разметка-разметка_пустота
        List<GameObject> roadStandart_roadNoMarkers = new List<GameObject>();
        roadStandart_roadNoMarkers.Add(Resources.Load("prefabs/locations/roadX10/standartTonoMarkers_001", typeof(GameObject)) as GameObject);
        locationVariants.Add("RRNM", roadStandart_roadNoMarkers.ToArray());

        //Разметка с разметкой
        List<GameObject> roadStandart_roadStandart = new List<GameObject>();
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_001", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_001_01", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_001_02", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_002", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_002_01", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_002_02", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_003", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_003_01", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_004", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_005", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_005_01", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_006", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_007", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_007_01", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_008", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_008_01", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_009", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_009_01", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_010", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_010_01", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_011", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_012", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_012_01", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_013", typeof(GameObject)) as GameObject);
        roadStandart_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/standart_013_01", typeof(GameObject)) as GameObject);
        locationVariants.Add("R", roadStandart_roadStandart.ToArray());

        //Обратная разметка
        List<GameObject> roadReverse_roadReverse = new List<GameObject>();
        roadReverse_roadReverse.Add(Resources.Load("prefabs/locations/roadX10/rev_001", typeof(GameObject)) as GameObject);
        roadReverse_roadReverse.Add(Resources.Load("prefabs/locations/roadX10/rev_002", typeof(GameObject)) as GameObject);
        locationVariants.Add("RR", roadReverse_roadReverse.ToArray());

        //Разметка-город
        List<GameObject> roadStandart_city = new List<GameObject>();
        roadStandart_city.Add(Resources.Load("prefabs/locations/roadX10/standartToCity_001", typeof(GameObject)) as GameObject);
        roadStandart_city.Add(Resources.Load("prefabs/locations/roadX10/standartToCity_001_01", typeof(GameObject)) as GameObject);
        locationVariants.Add("RRC", roadStandart_city.ToArray());

        //Город-разметка
        List<GameObject> city_roadStandart = new List<GameObject>();
        city_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/cityToStandart_001", typeof(GameObject)) as GameObject);
        city_roadStandart.Add(Resources.Load("prefabs/locations/roadX10/cityToStandart_001_01", typeof(GameObject)) as GameObject);
        locationVariants.Add("RCR", city_roadStandart.ToArray());

        //Город с городом
        List<GameObject> city_city = new List<GameObject>();
        city_city.Add(Resources.Load("prefabs/locations/roadX10/city_001", typeof(GameObject)) as GameObject);
        city_city.Add(Resources.Load("prefabs/locations/roadX10/city_001_01", typeof(GameObject)) as GameObject);
        city_city.Add(Resources.Load("prefabs/locations/roadX10/city_002", typeof(GameObject)) as GameObject);
        city_city.Add(Resources.Load("prefabs/locations/roadX10/city_002_01", typeof(GameObject)) as GameObject);
        locationVariants.Add("RC", city_city.ToArray());
    }

    // Update is called once per frame
    void Update()
    {
        // Picks only when nothing is pending, so there is one roll per spawn rather than one per
        // frame.
        if (newLocation == null)
        {
            if (currentLocation == null)
            {
                // Only the first pick needs a scene lookup. FindWithTag returns null if no active
                // object carries the tag, and the GetComponent call below would then throw.
                currentLocation = GameObject.FindWithTag("location");
            }

            LocationOptions currentLocationOptions = currentLocation.GetComponent<LocationOptions>();

            // With int arguments Random.Range excludes the upper bound, so the roll is 0 to 100
            // inclusive, 101 possible values.
            int dice = Random.Range(0, 101);

            string availableLocationGroup = null;

            // Each entry reads GROUP:min:max with inclusive bounds. The first entry whose range
            // holds the roll wins, so overlapping ranges favour the earlier entry. For entries
            // D:0:70 and DRNM:71:100, a roll of 85 skips the first and selects DRNM.
            foreach (string availableItem in currentLocationOptions.availableConnectLocations)
            {
                string[] forecasts = availableItem.Split(':');
                // int.Parse throws on a non-numeric bound, and an entry with fewer than three
                // fields throws on the index, so every entry needs all three parts.
                int minValue = int.Parse(forecasts[1]);
                int maxValue = int.Parse(forecasts[2]);

                if (minValue <= dice && dice <= maxValue)
                {
                    availableLocationGroup = forecasts[0];
                    break;
                }
            }

            // If no range covered the roll, the group is still null and the indexer throws; an
            // unregistered code throws as well. The ranges therefore have to cover 0 to 100 using
            // codes added in Start.
            GameObject[] possibleLocations = locationVariants[availableLocationGroup];

            // Every variant of the group is equally likely, and the exclusive upper bound keeps
            // the index inside the array.
            newLocation = possibleLocations[Random.Range(0, possibleLocations.Length)];
            // The prefab becomes the source of the next roll, so its own availableConnectLocations
            // decide which group follows it.
            currentLocation = newLocation;
        }
    }

    /// <summary>
    /// Runs when a 2D collider enters this object's trigger. It both places the pending piece and
    /// acts as a removal zone for whatever passes through.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Respawn")
        {
            // Pieces are stacked along y at x 0, each 200 units above the last: 400 becomes 600 on
            // the first spawn.
            lastGenPosition += 200f;
            Vector2 respawnPosition = new Vector2(0f, lastGenPosition);

            // Needs a pending prefab chosen by Update. Clearing it afterwards lets the next Update
            // roll the following piece.
            Instantiate(newLocation, respawnPosition, transform.rotation);
            newLocation = null;
        }

        // Objects carrying raceAI or crashAI survive the trigger. Everything else that enters,
        // including the Respawn-tagged object itself, is destroyed.
        if (other.gameObject.GetComponent<raceAI>() != null || other.gameObject.GetComponent<crashAI>() != null)
        {
            return;
        }

        Destroy(other.gameObject);
    }
}
