using UnityEngine;

public class MBEnhancer : MonoBehaviour {

	private GameStateManager _gameState;
	public GameStateManager gameState {
		get {
			if(_gameState == null) {
				_gameState = FindObjectOfType<GameStateManager>();
			}
			return _gameState;
		}
	}
}
