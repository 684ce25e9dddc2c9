/*
 * Holds the player's driving inputs in a singleton set in Awake. Input controls write through the
 * setters, and the car reads through the getters. setSteerInput also cancels an active turn signal
 * once steering swings back from its extreme. getClutchInput forces a full clutch when the car is
 * nearly stopped in a gear above 3. Start looks up the object named "PlayerCar", so that car must
 * exist when Start runs.
 */
using UnityEngine;

public class ScreentInput : MonoBehaviour
{
    //角度  0：无转向灯，1：左转灯，2：右转灯
    private float steerInput;

    private float throttleInput;

    private float brakeInput;

    private float handbrakeInput;

    private float clutchInput;

    private int targetGear;

    private int turnLight;

    private bool m_bInWheel;

    private bool m_bDragedWheel;

    private Transform playerCar;

    /// <summary>
    /// These two fields hold the lowest and highest steer seen since the turn signal was set, and
    /// setSteerInput uses them to cancel the signal.
    /// </summary>
    private float minSteerForTurn;

    private float maxSteerForTurn;

    private static ScreentInput instance;

    public void setTurnLight(int _num)
    {
        turnLight = _num;
        // Both extremes restart at the current steer, so a cancel is measured from the moment the
        // signal is switched on.
        minSteerForTurn = steerInput;
        maxSteerForTurn = steerInput;
    }

    public int getTurnLight()
    {
        return turnLight;
    }

    public void setSteerInput(float steer)
    {
        if (turnLight == 1)
        {
            if (steer < minSteerForTurn)
            {
                minSteerForTurn = steer;
            }

            // For signal 1, a minimum of -0.8 followed by a steer of -0.7 gives 0.1, which exceeds
            // 0.05 and turns the signal off.
            if (steer - minSteerForTurn > 0.05f)
            {
                turnLight = 0;
            }
        }
        else if (turnLight == 2)
        {
            if (steer > maxSteerForTurn)
            {
                maxSteerForTurn = steer;
            }

            // For signal 2 the test is mirrored: a maximum of 0.6 followed by a steer of 0.5 turns
            // the signal off.
            if (maxSteerForTurn - steer > 0.05f)
            {
                turnLight = 0;
            }
        }
        steerInput = steer;
    }

    public float getSteerInput()
    {
        return steerInput;
    }

    // throttle油门
    public void setThrottleInput(float throttle)
    {
        throttleInput = throttle;
    }

    public float getThrottleInput()
    {
        return throttleInput;
    }

    //brake 刹车
    public void setbrakeInput(float brake)
    {
        brakeInput = brake;
    }
    public float getBrakeInput()
    {
        return brakeInput;
    }

    //HandBrake 手刹
    public void setHandbrakeInput(float handbrake)
    {
        handbrakeInput = handbrake;
    }
    public float getHandbrakeInput()
    {
        return handbrakeInput;
    }

    //clutch 离合
    public void setClutchInput(float clutch)
    {
        clutchInput = clutch;
    }
    public float getClutchInput()
    {
        float forwardSpeed = 0.0f;
        if (playerCar)
        {
           // Projects the car's velocity onto its forward axis, which requires a Rigidbody on the
           // player car.
           forwardSpeed = Vector3.Dot(playerCar.GetComponent<Rigidbody>().velocity, playerCar.forward);
        }
   
        // For example, a forward speed of 0.05 in gear 4 returns 1.0 and ignores the stored clutch
        // value.
        if (Mathf.Abs(forwardSpeed) < 0.1 && targetGear > 3)
        {
            return 1.0f;
        }
        else
        {
            return clutchInput;
        }

    }

    //TargetGear 档位
    public void setTargetGear(int gear)
    {
        targetGear = gear;
    }
    public bool inWheel
    {
        set { m_bInWheel = value; }
        get { return m_bInWheel; }
    }

    public bool dragedWheel
    {
        set { m_bDragedWheel = value; }
        get { return m_bDragedWheel; }
    }

    public int getTargetGear()
    {
        return targetGear;
    }

    public static ScreentInput getInstance()
    {
        return instance;
    }

	// Use this for initialization
    void Awake()
    {
        // Set in Awake so that other scripts can call getInstance from their Start; with several
        // instances, the last Awake wins.
        instance = this;
        steerInput = 0.0f;
        throttleInput = 0.0f;
        brakeInput = 0.0f;
        handbrakeInput = 0.0f;
        clutchInput = 0.0f;
        targetGear = 1;
        m_bInWheel = false;
	}

    void Start()
    {
        playerCar = GameObject.Find("PlayerCar").transform;
    }
   
}
