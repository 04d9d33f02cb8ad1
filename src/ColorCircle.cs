/*
 * Tints this object's sprite with the main color of a ColorCircleDTO.
 */
using UnityEngine;

public class ColorCircle : MonoBehaviour
{
    public void SetColor(ColorCircleDTO dto)
    {
        GetComponent<SpriteRenderer>().color = dto.colorMain;
    }
}
