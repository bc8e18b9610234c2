/// <summary>
/// Drag puzzle with turning pieces: every answer position must hold a piece, and the pieces'
/// ToggleRotation states, in order, must spell one of the answers.
/// </summary>
public class Gimmic_DragObject01 : Gimmic_DragObject {

	public override void InputCheck(){
		if(!Placed()){
			ng.Invoke();
			return;
		}
		string states = string.Empty;
		foreach(var piece in pieces){
			states += piece.GetComponent<ToggleRotation>().roll_state;
		}
		TextInput(states);
		TextCheck();
	}
}
