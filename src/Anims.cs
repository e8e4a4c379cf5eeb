// The Animator's "AnimValue" for each body part a character can be shot in.
public enum Anims {
	Head,
	Body,
	LeftHand,
	RightHand
}
