/*
 * Builds a 16×16 point-filtered texture on first use, painting 24 solid colours as 2×2 pixel
 * blocks. It then cuts a 1×1-pixel sprite out of each block. GetColor maps a K.Color to its cached
 * sprite by the colour's integer value. The texture and the sprite array are static, shared by all
 * callers, and built once, when the array is still null. Values at or above the table size fall
 * back to slot 0, which is black. The enum's numeric values must follow the order of the colour
 * table to return the named colour.
 */
using UnityEngine;


namespace TORTEVIO.Sprite
{

    public class F
    {
        public F()
        {
        }
        /// <summary>
        /// Filled together on the first GetColor call and never rebuilt. The texture is kept so the
        /// sprites' source stays referenced.
        /// </summary>
        private static UnityEngine.Sprite[] s_ColorSprite = null;
        private static Texture2D s_ColorTexture = null;
        public static UnityEngine.Sprite GetColor(K.Color c)
        {
            if (s_ColorSprite == null)
            {
                // 16 pixels give 8×8 blocks of 2×2, which is 64 slots. Only the first 24 are
                // painted.
                int TEXTURE_SIZE = 16;

                s_ColorSprite = new UnityEngine.Sprite[24];
                s_ColorTexture = new Texture2D(TEXTURE_SIZE, TEXTURE_SIZE, TextureFormat.RGB24, false);

                // Point filtering stops neighbouring colours from blending when a 1×1 sprite is
                // stretched.
                s_ColorTexture.filterMode = FilterMode.Point;

                Color[] tmpColors =
                {
                    new Color32(0x00,0x00,0x00,0xff), //black
                    new Color32(0xff,0xff,0xff,0xff), //white
                    new Color32(0x00,0x00,0xff,0xff), //blue
                    new Color32(0xA5,0x2A,0x2A,0xff), //brown
                    new Color32(0xff,0xc0,0xcb,0xff), //pink
                    new Color32(0x80,0x80,0x80,0xff), //gray
                    new Color32(0xff,0x00,0x00,0xff), //red
                    new Color32(0xff,0xff,0x00,0xff), //yellow
                    new Color32(0x00,0x80,0x00,0xff), //green
                    new Color32(0x00,0x00,0x8b,0xff), //darkblue
                    new Color32(0xA9,0xA9,0xA9,0xff), //darkgray
                    new Color32(0x00,0x64,0x00,0xff), //darkgreen
                    new Color32(0xff,0x8c,0x00,0xff), //darkorange
                    new Color32(0x8b,0x00,0x00,0xff), //darkred
                    new Color32(0xff,0x14,0x93,0xff), //deeppink
                    new Color32(0xAD,0xD8,0xE6,0xff), //lightblue
                    new Color32(0xD3,0xD3,0xD3,0xff), //lightgray
                    new Color32(0x90,0xEE,0x90,0xff), //lightgreen
                    new Color32(0xff,0xB6,0xC1,0xff), //lightpink
                    new Color32(0xff,0xff,0xE0,0xff), //lightyellow
                    new Color32(0xD2,0x69,0x1E,0xff), //chocolate
                    new Color32(0xff,0xD7,0x00,0xff), //gold
                    new Color32(0xff,0x69,0xB4,0xff), //hotpink
                    new Color32(0xff,0xA5,0x00,0xff) //orange
                };

                for (int i = 0; i < TEXTURE_SIZE; i++)
                {
                    for (int j = 0; j < TEXTURE_SIZE; j++)
                    {
                        // Pixel (i, j) belongs to block (i/2, j/2), and block column i/2 holds
                        // eight rows. For example, pixel (3, 5) gives 1×8 + 2 = 10, which is
                        // darkgray.
                        int index = (i / 2) * (TEXTURE_SIZE / 2) + (j / 2);
                        // Blocks past index 23 are left unpainted, so only pixels with x from 0 to
                        // 5 receive colours.
                        if (index < tmpColors.Length)
                        {
                            s_ColorTexture.SetPixel(i, j, tmpColors[index]);
                        }
                    }
                }
                // Apply uploads the SetPixel changes to the GPU. Without it the sprites would show
                // stale texture data.
                s_ColorTexture.Apply();

                for (int i = 0; i < s_ColorSprite.Length; i++)
                {
                    // This inverts the block formula to take an odd pixel inside block i. For i =
                    // 10, tmpX = 1×2 + 1 = 3 and tmpY = 2×2 + 1 = 5, and that pixel was painted
                    // with index 10.
                    var tmpX = (i / (TEXTURE_SIZE / 2)) * 2 + 1;
                    var tmpY = (i % (TEXTURE_SIZE / 2)) * 2 + 1;
                    if (tmpX >= TEXTURE_SIZE)
                    {
                        break;
                    }

                    // The pivot (0, 0) puts the sprite's origin at its bottom-left corner.
                    s_ColorSprite[i] = UnityEngine.Sprite.Create(s_ColorTexture, new Rect(tmpX, tmpY, 1, 1), new Vector2(0, 0));
                }
            }

            var index2 = (int)c;
            return (index2 < s_ColorSprite.Length) ? s_ColorSprite[index2] : s_ColorSprite[0];
        }
    }
}
