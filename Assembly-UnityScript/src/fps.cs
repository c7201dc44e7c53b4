/*
 * Shows in bv a frame rate recomputed about every half second from frames counted over elapsed
 * time.
 */
using UnityEngine;
using System;

[System.Serializable]
public class fps : MonoBehaviour {
	public TextMesh bv;
	public int m_frameCounter;
	public float m_timeCounter;
	public float m_lastFramerate;
	public float m_refreshTime;
	public string apiv;

	public fps () {
	}

	public virtual void Start () {
		m_frameCounter = 0;
		m_timeCounter = 0;
		m_lastFramerate = 0;
		m_refreshTime = 0.5F;
	}

	public virtual void Update () {
		if (m_timeCounter >= m_refreshTime) {
			// For example, 30 frames over 0.5 seconds gives 60; the frame that does the division
			// adds no time or count.
			m_lastFramerate = m_frameCounter / m_timeCounter;
			m_frameCounter = 0;
			m_timeCounter = 0;
		} else {
			m_timeCounter += Time.deltaTime;
			m_frameCounter++;
		}
		bv.text = string.Empty + m_lastFramerate;
	}

	public virtual void Main () {
	}
}
