/// <summary>
/// None is last (3), not first, so a default TipOption is Hooking.
/// </summary>
public enum TipOption
		{
			Hooking,		//挂机		
			TempOperation,	//临时操作
			Walking,		//寻路		
			None
		}
