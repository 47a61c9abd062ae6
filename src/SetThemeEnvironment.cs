/*
 * Recolors the scene to a theme picked by the saved NowMonster, so the selected monster's index
 * doubles as the environment theme, just as the shop passes it to SetAllModel. Awake runs this
 * before any Start in the scene. Values 0 to 8 each set the skybox and copy the wood, leaf and
 * block colors into the main materials. Any other value leaves the defaults.
 */
using UnityEngine;

public class SetThemeEnvironment : MonoBehaviour
{
    /// <summary>
    /// Shared materials, so every renderer using them changes. Only their color is overwritten, so
    /// textures and other settings stay. In the Editor, changes to material assets remain after
    /// leaving Play mode.
    /// </summary>
    public Material mainSky;
    public Material mainWood;
    public Material mainLeaf;
    public Material mainBlock;

    /// <summary>
    /// Per-theme sources: the Sky material becomes the skybox itself, while only the color is read
    /// from Wood, Leaf and Block.
    /// </summary>
    public Material theme0Sky;
    public Material theme0Wood;
    public Material theme0Leaf;
    public Material theme0Block;

    public Material theme1Sky;
    public Material theme1Wood;
    public Material theme1Leaf;
    public Material theme1Block;

    public Material theme2Sky;
    public Material theme2Wood;
    public Material theme2Leaf;
    public Material theme2Block;

    public Material theme3Sky;
    public Material theme3Wood;
    public Material theme3Leaf;
    public Material theme3Block;

    public Material theme4Sky;
    public Material theme4Wood;
    public Material theme4Leaf;
    public Material theme4Block;

    public Material theme5Sky;
    public Material theme5Wood;
    public Material theme5Leaf;
    public Material theme5Block;

    public Material theme6Sky;
    public Material theme6Wood;
    public Material theme6Leaf;
    public Material theme6Block;

    public Material theme7Sky;
    public Material theme7Wood;
    public Material theme7Leaf;
    public Material theme7Block;

    public Material theme8Sky;
    public Material theme8Wood;
    public Material theme8Leaf;
    public Material theme8Block;
    void Awake ()
    {
        // PlayerPrefs.GetInt gives 0 when the key was never set, so a fresh install gets theme 0.
        int nowTheme = PlayerPrefs.GetInt("NowMonster");
        // Each test checks a different value, so at most one branch runs even though the chain
        // switches from else if to plain if at theme 3. For example, NowMonster 4 applies only
        // theme4Sky and the three theme4 colors.
        if (nowTheme == 0)
        {
            RenderSettings.skybox = theme0Sky;
            mainWood.color = theme0Wood.color;
            mainLeaf.color = theme0Leaf.color;
            mainBlock.color = theme0Block.color;
        }
        else if (nowTheme == 1)
        {
            RenderSettings.skybox = theme1Sky;
            mainWood.color = theme1Wood.color;
            mainLeaf.color = theme1Leaf.color;
            mainBlock.color = theme1Block.color;
        }
        else if (nowTheme == 2)
        {
            RenderSettings.skybox = theme2Sky;
            mainWood.color = theme2Wood.color;
            mainLeaf.color = theme2Leaf.color;
            mainBlock.color = theme2Block.color;
        }
        if (nowTheme == 3)
        {
            RenderSettings.skybox = theme3Sky;
            mainWood.color = theme3Wood.color;
            mainLeaf.color = theme3Leaf.color;
            mainBlock.color = theme3Block.color;
        }
        if (nowTheme == 4)
        {
            RenderSettings.skybox = theme4Sky;
            mainWood.color = theme4Wood.color;
            mainLeaf.color = theme4Leaf.color;
            mainBlock.color = theme4Block.color;
        }
        if (nowTheme == 5)
        {
            RenderSettings.skybox = theme5Sky;
            mainWood.color = theme5Wood.color;
            mainLeaf.color = theme5Leaf.color;
            mainBlock.color = theme5Block.color;
        }
        if (nowTheme == 6)
        {
            RenderSettings.skybox = theme6Sky;
            mainWood.color = theme6Wood.color;
            mainLeaf.color = theme6Leaf.color;
            mainBlock.color = theme6Block.color;
        }
        if (nowTheme == 7)
        {
            RenderSettings.skybox = theme7Sky;
            mainWood.color = theme7Wood.color;
            mainLeaf.color = theme7Leaf.color;
            mainBlock.color = theme7Block.color;
        }
        if (nowTheme == 8)
        {
            RenderSettings.skybox = theme8Sky;
            mainWood.color = theme8Wood.color;
            mainLeaf.color = theme8Leaf.color;
            mainBlock.color = theme8Block.color;
        }
    }
	void Update () {
	}
}
