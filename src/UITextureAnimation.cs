/*
 * Flips a UITexture through a list of textures at m_frameRate per second, stepping in FixedUpdate,
 * either once or in a loop. After a non-looping run passes the last texture, it clears the texture
 * and disables the UITexture.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

[RequireComponent(typeof(UITexture))]
public class UITextureAnimation : MonoBehaviour {

	public List<Texture2D>          m_textures = new List<Texture2D>();
    public List<string>             m_texturesPath = new List<string>();
    public float					m_frameRate = 1.0f;
	public bool						m_loop = false;

    private float					m_clipTime;
	private float					m_clipPeriod;

	private int						m_texIndex = 0;
	private UITexture				m_texture = null;

	void Awake()
	{
		// A frame rate of 0 leaves the period at 0, so every step shows the next texture; 4 frames
		// per second gives a period of 0.25 seconds.
		if( m_frameRate != 0 )
		{
			m_clipPeriod = 1.0f / m_frameRate;
		}
		m_texture = UnityUtils.RequireComponent<UITexture>( this.gameObject );
	}

	void Start () {

	}
	
	void FixedUpdate () {
		
		m_clipTime += Time.deltaTime;
		
		// While nothing is shown the next texture shows without waiting, so the first texture
		// appears on the next step; the first of each later loop waits its period like the others.
		if( m_clipTime >= m_clipPeriod || m_texture.mainTexture == null )
		{
			if ( m_texIndex < m_textures.Count
                && m_texIndex >= 0 )
			{
				Texture2D texture = m_textures[ m_texIndex ];
				if ( texture != null)
				{
					bool isFirstTexture = false;
					if( m_texture.mainTexture == null )
						isFirstTexture = true;
					
					m_texture.mainTexture = texture;
					if( isFirstTexture )
					{
						// The first texture sizes the widget to its pixels, and the scale is reset
						// so that size is not multiplied.
						m_texture.MakePixelPerfect();
						m_texture.transform.localScale = Vector3.one;
					}
				}
				// A null entry still uses up its period and leaves the previous texture on screen.
				m_texIndex ++;
				m_clipTime = 0;
				
				if( m_loop && m_texIndex >= m_textures.Count )
				{
					m_texIndex = 0;
				}
			}
			else
			{
				// Reached once a non-looping run ends or when the list is empty; clearing the
				// texture leads to the UITexture being disabled below.
				m_texture.mainTexture = null;
			}
		}
		
		if( m_texture.mainTexture == null )
		{
			m_texture.enabled = false;
		}
	}
}
