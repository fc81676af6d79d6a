/*
 * Holds the game's UI and achievement text as parallel string arrays, one set per supported
 * language, and returns entries by index. SplashScript selects one set at startup by copying array
 * references into the three current-language fields. The three getters then index those fields, so
 * calling them before that selection dereferences null. An index means the same phrase in every
 * language; for example, index 0 is the connect label. When the system language is Arabic, each
 * getter passes the entry through ArabicFixer.Fix before returning it.
 */
using UnityEngine;
using ArabicSupport;
/// <summary>
/// All members shown are static, so they can be used without an instance placed in a scene.
/// </summary>
public class LangData : MonoBehaviour {
	/// <summary>
	/// Active UI phrase table, null until SplashScript assigns one of the lang arrays. It refers to
	/// that array rather than copying it, so changing an element here changes the source table too.
	/// </summary>
	public static string[] currentSystemLang;
	/// <summary>
	/// Active achievement title table, assigned together with the other two so that titles, details
	/// and UI text all come from the same language.
	/// </summary>
	public static string[] currSystemAchTitle;
	/// <summary>
	/// Active achievement detail table; the entry at index i describes the achievement whose title
	/// is at index i of currSystemAchTitle.
	/// </summary>
	public static string[] currSystemAchDetail;
	
	/// <summary>
	/// English UI phrases, also the fallback for any unsupported system language. Some phrases
	/// appear twice, such as the labels at indexes 2 and 7, so each position keeps its own index
	/// even when the text repeats. It holds 37 entries, so the valid indexes here are 0 to 36.
	/// </summary>
	public static string[] termsEnglishDefault = new string[] {"connect","select","Get Now","Later","Rose is not only cute but is very talented with an ultimate skill of high vision and nice jump and slide with accuracy","Mantis is sharp and fast. She flew high and has no mercy for her enemies.","Beryl is sharp and can jump and flew much higher. She is very beautiful and jumps higher than her enemies.","Get Now","Later","20 Free Diamonds","900 Diamonds Pack","Pile of 5000 Diamonds","15000 Diamonds Mega Pack ","5 Free Lives","25 Lives Pack","50 Lives Pack","100 Lives Pack","150 Diamonds","400 Diamonds","650 Diamonds"
		,"Super Puff Leaders","Achievements","Invite Facebook Friends","Free Life","Looks Like you are enjoying. Get more Lives to keep playing.","Watch Video","Invite Friends",
		"Save me !","Want to spent one life and keep playing the current Level?","Yeah Sure","Collect Magic Balls to Reach Next Level","Avoid Angry Doosh to Survive","Collect Stars to refill health",
		"Get Free Lives","For Every 5 Friends you Invite you'll Earn One Life totally free. So Enjoy extra game play with tons of free lives.","Ok Cool","Select All"};
		
		
	/// <summary>
	/// Arabic UI phrases in the English table's order. GetLocalValue adjusts them through
	/// ArabicFixer on every read instead of storing the adjusted form, so each call repeats that
	/// work.
	/// </summary>
	public static string[] langArabic = new string[] { "اتصال","اختار","احصل الان","في وقت لاحق","روز ليس لطيف فحسب, بل هو موهوب جدا مع مهارة في نهاية المطاف من رؤية عالية والقفز لطيفة والشرائح بدقة","فرس النبي هو حاد وسريع. وطارت عالية وليس لديها رحمة للأعداء لها.","البريل حاد ويمكن أن تقفز وطار أعلى من ذلك بكثير. انها جميلة جدا ويقفز أعلى من أعدائها.","احصل الان","في وقت لاحق","20 الماس الحر","900 الماس حزمة","كومة من 5000 الماس","15000 الماس حزمة ميجا","5 حياة حرة","25 يعيش حزمة","50 شخصا حزمة","100 حياة حزمة","150 الماس","400 الماس","650 الماس"
		,"قادة سوبر النفخة","إنجازات","دعوة الفيسبوك الأصدقاء","حياة حرة","يبدو أنك تتمتع الحصول على مزيد من الأرواح على الاستمرار في اللعب.","شاهد الفيديو","ادعو أصدقاء",
		"انقذني !","هل تريد أن قضى حياة واحدة والاستمرار في اللعب على المستوى الحالي؟","نعم بالتأكيد","جمع ماجيك كرات لتصل المستوى التالي","تجنب غضب Doosh البقاء على قيد الحياة","جمع النجوم لتعويض النقص في الصحة",
		" الحصول على حياة حرة"," للحصول على كل 5 الأصدقاء لك دعوة عليك كسب حياة واحدة خالية تماما . لذا استمتع المسرحية لعبة اضافية مع طن من حياة الحرة. ","حسنا رائع","اختر الكل"};
		
	/// <summary>
	/// Portuguese UI phrases, ordered to match the English table index by index. A few entries,
	/// such as index 1, hold the English text.
	/// </summary>
	public static string[] langPortuguese = new string[] {"conectar","Select","Começar agora","Mais tarde","Rose não é apenas bonito, mas é muito talentoso com uma habilidade final de alta visão e salto agradável e slide com precisão","Mantis é nítida e rápida. Ela voou alto e não tem misericórdia para seus inimigos.","Beryl é nítida e pode saltar e voou muito maior. Ela é muito bonita e salta mais alto do que seus inimigos.","Começar agora","Mais tarde","20 Diamonds Livre","900 Diamonds Pack","Pilha de 5000 Diamonds","15000 Diamonds Mega Pack","5 vidas livres","25 Vidas Pack","50 Vidas Pack","100 Lives Pack","150 Diamonds","400 Diamonds","650 Diamonds",
	"Líderes Super Puff","Realizações","Convidar amigos do Facebook","Vida livre","Parece que você está desfrutando. Obtenha mais vidas para continuar jogando.","Assista vídeo","Convide amigos",
	"Me salve !","Quer passou uma vida e continuar a jogar o atual nível?","Sim claro","Collect Magic Balls para atingir o nível seguinte","Evite irritado DOOSH para sobreviver","Coletar estrelas para reabastecer a saúde",
	" Obter uma vida livre "," Para cada 5 amigos você convidar você vai ganhar uma vida totalmente livre . Então aproveite jogo extra jogo com toneladas de vidas livres. ","OK legal","Selecionar tudo"};
		
		
		/// <summary>
		/// Spanish UI phrases. Position determines meaning, so inserting or removing an entry
		/// shifts every later index and mislabels the UI.
		/// </summary>
		public static string[] langSpanish = new string[] {"conectar","seleccionar","Obtener ahora","Luego","Rose no sólo es lindo, pero es muy talentoso con una habilidad última de alta visión y buen salto y se deslizan con precisión","Mantis es agudo y rápido. Ella voló alto y no tiene piedad de sus enemigos.","Beryl es aguda y puede saltar y voló mucho más alto. Es muy bella y salta más alto que sus enemigos.","Obtener ahora","Luego","20 Los diamantes libres","900 diamantes Pack","Pila de 5000 Diamantes","Los diamantes 15000 Mega Pack","5 vidas libres","25 Vidas Pack","50 Vive Pack","100 Vidas Pack","150 Diamantes","400 Diamantes","650 Diamantes",
	"Los líderes de Super Puff","Logros","Invitar Amigos de Facebook","Vida libre","Parece que está disfrutando. Obtener más vidas de seguir jugando.","Ver video","Invitar a amigos",
	"Sálvame !","¿Quieres pasar una vida y seguir jugando el nivel actual?","Si seguro","Recoge las bolas mágicas para alcanzar el próximo nivel","Evitar enojado doosh para sobrevivir","Recoger estrellas para rellenar la salud",
	" Obtener una vida libre "," Por cada 5 amigos te invitan ganarás una vida totalmente libre . Así que disfruten el juego extra con toneladas de vida libre . ","Está bien","Seleccionar todo"};
	
	/// <summary>
	/// French UI phrases in the shared order. A new phrase must be added at the same position in
	/// every language array, or lookups for other languages return the wrong text or throw.
	/// </summary>
	public static string[] langFrench = new string[] {"relier","sélectionner","Maintenant obtenir","Plus tard","Rose est non seulement mignon mais est très talentueux avec une compétence ultime de haute vision et agréable sauter et glisser avec précision","Mantis est forte et rapide. Elle a volé haut et n'a pas de pitié pour ses ennemis.","Beryl est forte et peut sauter et a volé beaucoup plus élevé. Elle est très belle et saute plus haut que ses ennemis.","Maintenant obtenir","Plus tard","20 diamants libres","900 Diamonds Pack","Pile de 5000 Diamonds","15000 Diamonds Mega Pack","5 vies gratuites","25 vies Pack","50 vies Pack","100 vies Pack","150 Diamonds","400 Diamonds","650 Diamonds",
	"Les dirigeants de Super Puff","Réalisations","Inviter Facebook Amis","Vie libre","On dirait que vous appréciez. En savoir plus Lives de continuer à jouer.","Regarder la vidéo","Inviter des amis",
	"Sauve-moi !","Voulez-vous passé une vie et continuer à jouer le niveau actuel?","Oui bien sûr","Collect Magic Balls pour atteindre le niveau suivant","Évitez Angry doosh pour survivre","Collecter des étoiles pour recharger la santé",
	"Get Lives gratuites "," Pour tous les 5 amis que vous invitez vous gagnez One Life totalement gratuit. Donc Profitez de jeu supplémentaire avec des tonnes de vie libre . ","OK cool","Sélectionner tout"};
	
	/// <summary>
	/// Turkish UI phrases in the shared order; like the others, it is selected only by
	/// SplashScript's switch on the system language.
	/// </summary>
	public static string[] langTurkish = new string[] {"Bağlamak","Select","Şimdi al","Sonra","Gül sadece sevimli değil ama yüksek vizyon ve doğruluk ile güzel atlama ve slayt nihai beceri ile çok yetenekli","Mantis O yüksek uçtu. Keskin ve hızlı ve onun düşmanları için merhamet vardır.","Beryl keskin ve atlamak ve çok daha yüksek uçtu olabilir. O çok güzel ve onun düşmanları daha yüksek atlar.","Şimdi al","Sonra","20 Ücretsiz Diamonds","900 Diamonds Paketi","5000 Diamonds Kazık","15000 Diamonds Mega Pack","5 Free Hayatlar","25 Yaşamlar Paketi","50 Yaşamlar Paketi","100 Yaşamlar Paketi","150 Diamonds","400 Diamonds","650 Diamonds",
	"Süper Puff Liderleri","Başarılar","Facebook Arkadaşlarını Davet Et","Özgür Yaşam","Eğer tadını çıkarıyor gibi görünüyor. Oynamaya devam etmek daha Lives alın.","Video izle","Arkadaşları davet etmek",
	"Kurtar beni !","Bir hayat geçirdi ve mevcut Seviye oynamaya devam etmek ister misiniz?","Evet tabi","Next Level Reach Sihirli Toplar toplayın","Survive Angry doosh kaçının","Sağlık dolum Yıldızlar toplayın",
	"Ücretsiz Lives al","Her 5 Arkadaşlık So özgür yaşamları ton ile ekstra oyun keyfini çıkarın. One Hayat tamamen ücretsiz kazanın edeceğiz davet edin. ","Tamam iyi","Hepsini seç"};
	
	
	/// <summary>
	/// English achievement titles, also the fallback; 13 names, indexed 0 to 12 by GetAchTitle.
	/// </summary>
	public static string[] achTitleEngDefault = new string[] { "Maverick","Acrobat","Daredevil","Wanderlust","Gourmet","Watcher","Master","The Brain","Partner","Party Animal","Good Samaritan","Hero","Perfectionist" };
	
	/// <summary>
	/// English achievement details, paired by index with achTitleEngDefault. Many entries carry
	/// leading and trailing spaces, which are returned unchanged.
	/// </summary>
	public static string[] achDetailEngDefault = new string[] { " The Beginner in a Huge World "," Knows the Art of Performance "," Only the one who can dare can actually work "," Score Enough to be called as Best "," A Very Tough nut to break "," Examine, try and perform "," Master knows how to sharp his Skills "," The Killing skills EveryOne Loves to have "," Partner is needed always! So Try to be one "," Party is Life and this is tough to do "," These skills are not easily achieveable "," Only Hero can reach here"," Not everyone can become a Perfectionist! " };
	
	
		// ARABIC
	public static string[] achTitleArabic = new string[] { " مافريك ","بهلوان","متهور"," حب السفر "," الذواقة ","مراقب","رئيسي","الدماغ","شريك","حزب الحيوان ","السامري الصالح","بطل"," الكمال " };
	
	/// <summary>
	/// Arabic achievement details, paired by index with the Arabic titles and passed through
	/// ArabicFixer by GetAchDetail.
	/// </summary>
	public static string[] achDetailArabic = new string[] { " المبتدئين في عالم ضخم "," يعرف فن الأداء "," واحد فقط الذين يمكن أن يجرؤ يمكن أن تعمل في الواقع ","سجل هدفا يكفي ليتم استدعاؤها كأفضل "," جوزة صعبة جدا لكسر "," دراسة , ومحاولة تنفيذ"," ماستر يعرف كيف حاد مهارات له "," الجميع مهارات القتل يحب أن يكون ","هناك حاجة إلى شريك دائما ! لذا حاول أن تكون واحدة ","حزب هو الحياة , وهذا أمر صعب القيام به"," هذه المهارات ليست achieveable بسهولة "," فقط بطل يمكن أن تصل إلى هنا "," ليس كل من يمكن أن يصبح الكمال ! " };
	
	
		// PORTUGUESE
	public static string[] achTitlePortuguese = new string[] {"Maverick","Acrobata","Temerário"," Wanderlust "," Gourmet","Observador","Dominar","O cérebro","Parceiro","Animal de partido ","Bom Samaritano","Herói","Perfeccionista" };
	/// <summary>
	/// Portuguese achievement details, matching achTitlePortuguese position for position.
	/// </summary>
	public static string[] achDetailPortuguese = new string[] { " A Beginner em um mundo enorme "," Conhece a arte de Performance"," Só quem pode ousar pode realmente trabalhar "," Pontuação suficiente para ser chamado como Melhor "," Uma porca muito difícil de quebrar "," Examinar , e tentar executar","Mestre sabe como afiadas suas habilidades "," O EveryOne habilidades Killing gosta de ter ","Parceiro é necessária sempre ! Portanto, tente ser um","Party é vida e isso é difícil de fazer "," Estas habilidades não são facilmente achieveable "," Só herói pode chegar aqui "," Nem todo mundo pode se tornar um perfeccionista ! " };
		
		
		
		// SPANISH
		
		public static string[] achTitleSpanish = new string[] { "Disidente","Acróbata","Temerario","Pasión de viajar","Gastrónomo"," Vigilante ","Dominar","El cerebro","Compañero","Fiesta animal","Buen samaritano","Héroe","Perfeccionista" };
		
		/// <summary>
		/// Spanish achievement details; the entry at index i must describe the same achievement as
		/// achTitleSpanish[i].
		/// </summary>
		public static string[] achDetailSpanish = new string[] { " El principiante en un enorme mundo"," Conoce el arte de la actuación "," Sólo el que se atreve realmente puede trabajar "," Anotar lo suficiente para ser llamado como el mejor "," Un hueso duro de romper "," Examinar , probar y ejecutar"," Maestro sabe cómo afiladas sus habilidades "," El EveryOne habilidades Killing ama tener "," Socio se necesita siempre ! Así que trate de ser uno "," Parte es la vida y esto es difícil de hacer "," Estas habilidades no son fácilmente achieveable "," Sólo héroe puede llegar aquí "," No todo el mundo puede llegar a ser un perfeccionista ! " };
		
		
	// FRENCH
		public static string[] achTitleFrench = new string[] { "Maverick","Acrobate"," Daredevil ","Esprit d'aventure","Gourmet","Observateur","Maîtriser","Le cerveau","Partenaire","Fêtard","Bon samaritain","Héros"," Perfectionniste " };
		
		/// <summary>
		/// French achievement details. Spacing inside entries is not trimmed anywhere, so it
		/// reaches the UI as written.
		/// </summary>
		public static string[] achDetailFrench = new string[] { " Le débutant dans un énorme monde"," Connaît l'art de la performance "," Seul celui qui peut oser peut réellement travailler ","Score Assez pour être appelé en tant que meilleur "," Un écrou très difficile à briser "," Examiner , essayer de réaliser ","Maître sait comment coupants ses compétences"," Le EveryOne des compétences de Killing Loves d'avoir "," Partner est nécessaire toujours ! Alors Essayez d'être un","Party est la vie et cela est difficile à faire ","Ces compétences ne sont pas facilement achieveable ","Seul Hero peut atteindre ici"," Pas tout le monde peut devenir un Perfectionniste ! " };
	
	
	
	
	// TURKISH
	
	public static string[] achTitleTurkish = new string[] {" Maverick "," Acrobat "," Daredevil "," Wanderlust ","Gurme "," İzleyici "," Usta","Beyin","Ortak","Parti hayvanı"," Good Samaritan ","Kahraman","Mükemmeliyetçi" };
		
		/// <summary>
		/// Turkish achievement details, paired with achTitleTurkish by index.
		/// </summary>
		public static string[] achDetailTurkish = new string[] { " Bir büyük Dünyada Acemi"," Performans Sanatı bilir "," Cesaret Yalnızca biri aslında çalışabilir "," En iyi olarak çağrılacak Yeter Skor ","Çok Zor somun kırmak için "," Denemek ve yapmak inceleyin "," Usta ne kadar keskin onun Becerileri bilir "," Öldürmek becerileri herkesi sever ","Ortak her zaman gerekli ! Yani bir olmaya çalışın olduğu ","Parti Yaşamı ve bunu yapmak için zor "," Bu beceriler kolaylıkla sağlandığım değil "," Only Hero burada ulaşabilir "," Herkes bir Mükemmeliyetçi olabilir! " };
	
	
	
	
	
	
/// <summary>
/// Returns the UI phrase at index from the language chosen at startup. It throws if
/// currentSystemLang is still null or the index is outside the array, for example index 37 with the
/// English table.
/// </summary>
public static string GetLocalValue(int index)
{
		// The system language is read again on each call. SplashScript chose the table from the
		// same property, so an Arabic device gets the Arabic table here.
		if(Application.systemLanguage == SystemLanguage.Arabic)
				{
					// Only the Arabic branch transforms the string; the result is a new value, and
					// the stored entry is left as it is.
					return ArabicFixer.Fix(currentSystemLang[index]);
				}
					else
				{	
			 // Every other language returns the stored entry unchanged, including the English
			 // fallback.
			 return currentSystemLang[index];
				}
}



/// <summary>
/// Returns the achievement title at index from the table selected at startup, with the same null
/// and range failures as GetLocalValue.
/// </summary>
public static string GetAchTitle(int index)
{
	if(Application.systemLanguage == SystemLanguage.Arabic)
				{
					// Arabic titles go through ArabicFixer.Fix before being returned.
					return ArabicFixer.Fix(currSystemAchTitle[index]);
				}
					else
				{	
			 // Other languages get the raw title, with leading and trailing spaces included.
			 return currSystemAchTitle[index];
				}
	
}

/// <summary>
/// Returns the achievement detail at index; the index should match the one passed to GetAchTitle
/// for the same achievement.
/// </summary>
public static string GetAchDetail(int index)
{
	// The Arabic check mirrors the two getters above.
	if(Application.systemLanguage == SystemLanguage.Arabic)
				{
					// Arabic detail strings are fixed on each call, like the titles.
					return ArabicFixer.Fix(currSystemAchDetail[index]);
				}
					else
				{	
			 // Non-Arabic details are returned exactly as stored.
			 return currSystemAchDetail[index];
				}
}
	
}
