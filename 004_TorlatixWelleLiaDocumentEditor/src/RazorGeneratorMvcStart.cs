using RazorGenerator.Mvc;
using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;

namespace Torlatix.WelleLia.DocumentEditor {
	/// <summary>
	/// Класс для старта шаблонизатора RazorGenerator.
	/// 
	/// Данный класс указывается в качестве библиотечного обработчика события WebActivatorEx.PreApplicationStartMethod.
	///
	/// Каждый cshtml-файл переводится в класс, наследник HelperPage, с одним статическим методом Content, который возвращает строку с контентом страницы.
	/// </summary>
	public static class RazorGeneratorMvcStart {
		public static void Start() {
			// This runs at pre-application start and reads HttpContext.Current.Request only when
			// a current request exists. Local requests prefer newer physical views over
			// the precompiled ones.
			var engine = new PrecompiledMvcEngine(typeof(RazorGeneratorMvcStart).Assembly) {
				UsePhysicalViewsIfNewer = HttpContext.Current != null && HttpContext.Current.Request.IsLocal
			};

			// Inserted first, so precompiled views are found before other engines.
			ViewEngines.Engines.Insert(0, engine);

			// искать скомпилированные страницы
			VirtualPathFactoryManager.RegisterVirtualPathFactory(engine);
		}
	}
}
