/// <summary>
/// Ten-key input: digits are collected until they are as long as the answer, then checked
/// against the answers, and the input starts over.
/// </summary>
public class Gimmic_Tenkey : Quest_Keyboard {

	string input_num = string.Empty;

	public void TenkeyInput(int num){
		input_num += num;
		if(input_num.Length >= answer_text[0].Length){
			TextInput(input_num);
			input_num = string.Empty;
			TextCheck();
		}
	}
}
