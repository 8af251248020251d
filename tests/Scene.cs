using System;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its own scene from the real classes; leaving it destroys every GameObject.
public abstract class Scene : IDisposable
{
	protected Scene()
	{
		PlayerPrefs.DeleteAll();
	}

	public virtual void Dispose()
	{
		Engine.LeaveScene();
	}

	protected static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static T Add<T>(Component beside) where T : Component, new()
	{
		return beside.gameObject.AddComponent<T>();
	}

	// A GameObject with an AudioSource (a 10 s clip) and the sound script T.
	protected static T Sound<T>() where T : Component, new()
	{
		AudioSource source = Add<AudioSource>(typeof(T).Name);
		source.clip = new AudioClip { length = 10 };
		return Add<T>(source);
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame();
		}
	}

	protected static VarBufferScr NewBuffer()
	{
		VarBufferScr buffer = Add<VarBufferScr>("game");
		Add<ScrPlay>(buffer);
		buffer.ScrPlayvb1 = buffer.gameObject;
		return buffer;
	}
}
