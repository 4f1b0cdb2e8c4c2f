/*
 * Concrete stage that keeps the comparison rounds of RootStage2117 unchanged and only assigns its
 * background music and background image before the base Initialize runs with the same player and
 * settings.
 */
namespace GalveVel.Kids.View
{
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core.View;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;
using GalveVel.Kids.UI;

public class Stage21171 : RootStage2117
{
    public Stage21171(GameDirector director) : base(director)
    {
    }

    public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
    {
        this.BackgroundMusic = "main_theme";
        this.BackgroundImage = "Chapters/Chapter11/Backgrounds/?";

        base.Initialize(controllingPlayer, settings);
    }
}
}
