/*
 * One second after start, widens this RectTransform to its Child's width plus 200 units, keeping
 * its own current height.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ContainerWiddth : MonoBehaviour
{
    public RectTransform Child;
    private RectTransform rect;
  
    void Start()
	{
		rect = GetComponent<RectTransform>();
		StartCoroutine(Wait());
	}
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1);
		rect.sizeDelta = new Vector2(Child.rect.width + 200, rect.rect.height);
	}
	
    void Update()
	{
	}
}
