/*
 * Holds an id, title and image string; ToString prints each as a labeled line.
 */
using UnityEngine;

class Book
{
    public int id;

    public string title;

    public string image;

    public override string ToString()
    {
		string value = "id: "+this.id;
		value += "\r\nTitle: "+this.title;
		value += "\r\nImage: "+this.image;
		return value;
    }
}
