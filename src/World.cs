/*
 * Holds one world's id, name, level count and step list for JSON deserialization, with ListStep
 * starting empty.
 */
using UnityEngine;
using Newtonsoft.Json;
using System.Collections.Generic;

public class World
{
	public int id;

	[JsonConstructor]
	public World()
	{
		this.ListStep = new List<int> ();
	}

	public string Name { get; set; }
	public int TotalLevel { get; set; }
	public List<int> ListStep { get; set; }
}
