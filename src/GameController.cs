/*
 * Drives level progress during play: it picks each level's ball color, sets up the ball counter
 * panel and the circle, counts finished balls, and when a level's target is reached it leaves
 * bonus mode if that mode is on and moves to the next level. Level, mode and colors live in
 * UtilsGame statics, and currentLevel must be assigned before any method here runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameController : SingletonOneScene<GameController>
{
    public List<Circle> lstCircle = new List<Circle>();
    public Circle circleBonus;
    public PanelNumberBall panelNumberBall;
    public Level currentLevel;
    public ColorCircleDTO colorCircleDTO;

    public void CreateNewBallInNewLevel()
    {
        List<ColorCircleDTO> lstColor = ColorController.s_Instance.lstColorCircle;
        // Colors cycle from a start offset: with the four listed colors, IdColorFirst 1 at level 4
        // gives index (1+4)%4 = 1.
        colorCircleDTO = lstColor[(UtilsGame.IdColorFirst + UtilsGame.level) % lstColor.Count];
        UtilsGame.colorCircleBall = colorCircleDTO;
        CreateBall();
    }

    public void CreateNewLevel()
    {
        CreateBall();
        (UtilsGame.isBonusMode ? circleBonus : lstCircle[0]).CreateCircleFirst();
    }

    void CreateBall()
    {
        UtilsGame.colorCircleBallOld = colorCircleDTO;
        UtilsGame.levelOld = currentLevel;
        currentLevel.currentBallDone = 0;
        panelNumberBall.Create(currentLevel.countBallToNextLevel, colorCircleDTO);
    }

    public void ActionBall()
    {
        GamePlayManager.s_Instance.SCORE++;
        panelNumberBall.IncreaseBall();
        currentLevel.currentBallDone++;
        // Until the target is met, only the score and the counter change; at 2 of 3 balls, for
        // example, it returns here.
        if (currentLevel.currentBallDone < currentLevel.countBallToNextLevel)
        {
            return;
        }

        if (UtilsGame.isBonusMode)
        {
            UtilsGame.isBonusMode = false;
            circleBonus.gameObject.SetActive(false);
            lstCircle[0].transform.parent.gameObject.SetActive(true);
        }
        UtilsGame.countCircleCreate++;
        UtilsGame.level++;
        currentLevel = GameConfig.s_Instance.GetLevel(UtilsGame.level);
        CreateNewBallInNewLevel();
        lstCircle[0].CreateCircleFirst();
    }

    public void GotoBonusGame()
    {
        UtilsGame.isBonusMode = true;
        UIGamePlay.s_Instance.panelMain.ActiveTextBonus();
        lstCircle[0].transform.parent.gameObject.SetActive(false);
        circleBonus.gameObject.SetActive(true);
        CreateNewLevel();
    }
}
