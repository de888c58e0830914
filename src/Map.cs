/*
 * Data record pairing a map id with a country, which the constructor creates so it starts
 * non-null.
 */
using UnityEngine;

public class Map {
	public string mapId;
	public Country country;

	public Map(){
		country = new Country ();
	}
}
