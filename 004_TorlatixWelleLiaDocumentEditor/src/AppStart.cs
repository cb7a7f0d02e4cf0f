using Torlatix.WelleLia.WebCommon;
using Torlatix.WelleLia.WebCommon.ServerTools;
using System.Web.Hosting;
using System.Web.Optimization;
using System.Web.Routing;

namespace Torlatix.WelleLia.DocumentEditor {
	/// <summary>
	/// Класс, выполняющий первоначальную настройку модуля.
	/// 
	/// Данный класс указывается в качестве библиотечного обработчика события WebActivatorEx.PostApplicationStartMethod.
	/// Id модуля = DocumentEditor
	/// 
	/// Рабочие файлы модуля находятся внутри сборки в пространстве ресурсов с префиксом Torlatix.WelleLia.DocumentEditor 
	/// </summary>
	public static class AppStart {

		/// <summary>
		/// Метод, выполняющий первоначальную настройку модуля - создание маршрутов и бандлов.
		/// Вызывается через WebActivatorEx.
		/// </summary>
		public static void Start() {
			// Routes are registered before bundles. The route constrains the first segment to this
			// module's id, "DocumentEditor", and is inserted at position zero, so it is tried
			// ahead of every route registered earlier and any such path is served from the
			// assembly's embedded resources.
			ConfigureRoutes();
			// Bundles wrap the hosting environment's path provider in EmbeddedVirtualPathProvider
			// so the "~/DocumentEditor/..." script and style paths resolve inside the assembly.
			// Scripts are concatenated in the listed order, and ImageUrlRewrite rewrites image
			// URLs in the CSS relative to the bundle path.
			ConfigureBundles();
		}

		/// <summary>
		/// Создание бандлов для модуля.
		/// </summary>
		private static void ConfigureBundles() {
			// Провайдер виртуальных путей для доступа к файлам внутри сборки
			BundleTable.VirtualPathProvider = new EmbeddedVirtualPathProvider(HostingEnvironment.VirtualPathProvider);

			// Бандл для скриптов
			BundleTable.Bundles.Add(
				new ScriptBundle("~/DocumentEditor")
				.Include(
				"~/DocumentEditor/Scripts/DefaultDrawer.js",
				"~/DocumentEditor/Scripts/DocumentPageEditor.js",
				"~/DocumentEditor/Scripts/DocumentEditorHotKeys.js",
				"~/DocumentEditor/Scripts/DocumentEditor.js"
				)
			);

			// Бандл для стилей
			BundleTable.Bundles.Add(
				new StyleBundle("~/DocumentEditor/DocumentEditorCss")
				.Include("~/DocumentEditor/Styles/documenteditor.css",
					new ImageUrlRewrite()
				)
			);
		}

		/// <summary>
		/// Создание маршрутов для модуля.
		/// </summary>
		private static void ConfigureRoutes() {

			// Маршрут по умолчанию для поиска страниц (обрабатывает путь вида ModuleName/*)
			var constraints = new RouteValueDictionary() {
				{ "moduleName", "DocumentEditor" }
			};

			// Внедряем маршрут для обработки встроенных в сборку ресурсов данного модуля
			RouteTable.Routes.Insert(
				0,
				new Route(
					url: "{moduleName}/{*file}",
					defaults: new RouteValueDictionary(),
					constraints: constraints,
					routeHandler: new EmbeddedResourceRouteHandler()
				)
			);
		}
	}
}
