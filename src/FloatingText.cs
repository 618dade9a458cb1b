/*
 * Label that rises at a constant speed and destroys its own object once its lifetime has passed;
 * the text must be set before Start, and isRed picks the colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class FloatingText : MonoBehaviour
{
    public string text;

    public float speed;
    public float lifetime;

    private float deathTime;

    /// <summary>
    /// There is only a setter: true paints the child Text red, and false paints it green.
    /// </summary>
    public bool isRed { set { if (value) GetComponentInChildren<Text>().color = Color.red; else GetComponentInChildren<Text>().color = Color.green; } }

    #region Unity methods

    private void Start()
    {
        deathTime = Time.time + lifetime;

        GetComponentInChildren<Text>().text = text;
    }

    private void Update()
    {
        transform.position += Vector3.up * speed * Time.deltaTime;

        if (deathTime <= Time.time)
            Destroy(gameObject);
    }

    #endregion

}
