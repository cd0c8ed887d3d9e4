// Stand-in for NGUI's UILabel: holds its text.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
