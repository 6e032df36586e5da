/*
 * Shared enumerations for block, blocker, booster, coin icon and color block kinds, plus whether a
 * level limit counts moves or time.
 */
namespace CalriLix.Game.Common{
public enum BlockType
    {
       
        Block1,
        Block2,
        Block3,
        Block4,
        Block5,
        Block6,
        RandomBlock,
        Empty,
        Ball,
        Stone,
        Collectable
    }
public enum BlockerType
    {
        None,
        Ice
    }
public enum BoosterType
    {
        HorizontalBomb,
        VerticalBomb,
        Dynamite,
        ColorBomb
    }
public enum CoinIcon
    {
        /// <summary>
        /// CoinIcon is the only enum here with explicit values, running 0 to 5 in size order, so
        /// casting an int in that range yields the matching icon.
        /// </summary>
        VerySmall = 0,
        Small = 1,
        MediumSmall = 2,
        MediumLarge = 3,
        Large = 4,
        VeryLarge = 5
    }
public enum ColorBlockType
    {
        ColorBlock1,
        ColorBlock2,
        ColorBlock3,
        ColorBlock4,
        ColorBlock5,
        ColorBlock6,
        
    }
    public enum LimitType
    {
        Moves,
        Time
    }
}
