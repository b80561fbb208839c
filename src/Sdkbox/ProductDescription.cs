/*
 * Serializable value holding a product's name, id and whether it is consumable.
 */
using System;
namespace Sdkbox {
[System.Serializable]
public struct ProductDescription
{
	public string name;
	public string id;
	public bool consumable;
}
}
