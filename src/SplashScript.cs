using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScript : MonoBehaviour
{
    [SerializeField]
    int loadTestLevel;
    public static int testLevel;
    void Start()
    {

	
		testLevel = loadTestLevel;
		switch(Application.systemLanguage)
			{
			case SystemLanguage.Arabic:
			LangData.currentSystemLang = LangData.langArabic;
			LangData.currSystemAchTitle = LangData.ach1Arabic;
			LangData.currSystemAchDetail = LangData.ach2Arabic;
			break;
			
			case SystemLanguage.English:
			LangData.currentSystemLang = LangData.termsEnglishDefault;	
			LangData.currSystemAchTitle = LangData.ach1EngDefault;
			LangData.currSystemAchDetail = LangData.ach2EngDefault;
			break;
			
			case SystemLanguage.French:
			LangData.currentSystemLang = LangData.langFrench;
			LangData.currSystemAchTitle = LangData.ach1French;
			LangData.currSystemAchDetail = LangData.ach2French;	
			break;
			
			case SystemLanguage.Portuguese:
			LangData.currentSystemLang = LangData.langPortuguese;	
			LangData.currSystemAchTitle = LangData.ach1portag;
			LangData.currSystemAchDetail = LangData.ach2portag;
			break;
			
			case SystemLanguage.Spanish:
			LangData.currentSystemLang = LangData.langSpanish;
			LangData.currSystemAchTitle = LangData.ach1Spanish;
			LangData.currSystemAchDetail = LangData.ach2Spanish;	
			break;
			
			case SystemLanguage.Turkish:
			LangData.currentSystemLang = LangData.langTurkish;
			LangData.currSystemAchTitle = LangData.ach1Turkish;
			LangData.currSystemAchDetail = LangData.ach2Turkish;	
			break;
			
			default:
			LangData.currentSystemLang = LangData.termsEnglishDefault;	
			LangData.currSystemAchTitle = LangData.ach1EngDefault;
			LangData.currSystemAchDetail = LangData.ach2EngDefault;
			break;
			
			}
			
			if(LangData.currentSystemLang == null)
			{
			LangData.currentSystemLang = LangData.termsEnglishDefault;	
			LangData.currSystemAchTitle = LangData.ach1EngDefault;
			LangData.currSystemAchDetail = LangData.ach2EngDefault;
			
			}
			
			
			
        print("Loading Level 1");
        
        SceneManager.LoadScene(1);
      
    }
}
