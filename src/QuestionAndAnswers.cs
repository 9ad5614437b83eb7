using System;
using UnityEngine;

/// <summary>
/// The question bank, read from the text resource questions: one row a line, seven columns split
/// by '|' (question, options A to D, the correct answer's text, a short explanation).
/// </summary>
public class QuestionAndAnswers : MonoBehaviour {

	public static QuestionAndAnswers instance;
	public string[,] questionArray;

	void Awake()
	{
		instance = this;
		string[] rows = Resources.Load<TextAsset>("questions").text.Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries);
		questionArray = new string[rows.Length, 7];
		for(int i = 0; i < rows.Length; i++)
		{
			string[] columns = rows[i].Split('|');
			for(int j = 0; j < 7; j++)
			{
				questionArray[i, j] = columns[j];
			}
		}
	}
}
