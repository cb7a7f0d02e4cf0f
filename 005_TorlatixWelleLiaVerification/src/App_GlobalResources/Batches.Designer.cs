namespace Torlatix.WelleLia.Verification.App_GlobalResources {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан с помощью StronglyTypedResourceBuilder
    // класс с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Batches {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Batches() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Torlatix.WelleLia.Verification.App_GlobalResources.Batches", typeof(Batches).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправить.
        /// </summary>
        public static string AddButton {
            get {
                return ResourceManager.GetString("AddButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Добавить из папки....
        /// </summary>
        public static string AddFromFolder {
            get {
                return ResourceManager.GetString("AddFromFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Добавить из сканера.
        /// </summary>
        public static string AddFromScanner {
            get {
                return ResourceManager.GetString("AddFromScanner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Укажите путь к добавляемым папкам.
        /// </summary>
        public static string AddImageSubtitle {
            get {
                return ResourceManager.GetString("AddImageSubtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Добавление изображений.
        /// </summary>
        public static string AddImageTitle {
            get {
                return ResourceManager.GetString("AddImageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Добавить.
        /// </summary>
        public static string AddRegValueButton {
            get {
                return ResourceManager.GetString("AddRegValueButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Нельзя добавлять одно и то же значение дважды!.
        /// </summary>
        public static string AddRegValueError {
            get {
                return ResourceManager.GetString("AddRegValueError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Добавление значения.
        /// </summary>
        public static string AddValueTitle {
            get {
                return ResourceManager.GetString("AddValueTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Штрихкоды для определения.
        /// </summary>
        public static string BarTypesAutoDet {
            get {
                return ResourceManager.GetString("BarTypesAutoDet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вы уверены, что хотите удалить пакет?.
        /// </summary>
        public static string BatchDeletingPrompt {
            get {
                return ResourceManager.GetString("BatchDeletingPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Удаление пакета.
        /// </summary>
        public static string BatchDeletingPromptTitle {
            get {
                return ResourceManager.GetString("BatchDeletingPromptTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Пакеты.
        /// </summary>
        public static string BatchesHeader {
            get {
                return ResourceManager.GetString("BatchesHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную На этой странице отображены отсканированные пакеты.
        /// </summary>
        public static string BatchesSubHeader {
            get {
                return ResourceManager.GetString("BatchesSubHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Начало отправки.
        /// </summary>
        public static string BatchListColumnCreated {
            get {
                return ResourceManager.GetString("BatchListColumnCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Да.
        /// </summary>
        public static string BatchListColumnDoc {
            get {
                return ResourceManager.GetString("BatchListColumnDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Название.
        /// </summary>
        public static string BatchListColumnName {
            get {
                return ResourceManager.GetString("BatchListColumnName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Страниц.
        /// </summary>
        public static string BatchListColumnPage {
            get {
                return ResourceManager.GetString("BatchListColumnPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Статус.
        /// </summary>
        public static string BatchListColumnStatus {
            get {
                return ResourceManager.GetString("BatchListColumnStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Фильтр.
        /// </summary>
        public static string BatchListFilter {
            get {
                return ResourceManager.GetString("BatchListFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Добавление свойства в схему имен.
        /// </summary>
        public static string BatchPropsSchemaAddTitle {
            get {
                return ResourceManager.GetString("BatchPropsSchemaAddTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Баркод.
        /// </summary>
        public static string BatchPropsSchemaBarcode {
            get {
                return ResourceManager.GetString("BatchPropsSchemaBarcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Имя пакета.
        /// </summary>
        public static string BatchPropsSchemaBatchName {
            get {
                return ResourceManager.GetString("BatchPropsSchemaBatchName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Тип пакета.
        /// </summary>
        public static string BatchPropsSchemaBatchType {
            get {
                return ResourceManager.GetString("BatchPropsSchemaBatchType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Дата.
        /// </summary>
        public static string BatchPropsSchemaDate {
            get {
                return ResourceManager.GetString("BatchPropsSchemaDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Номер пакета.
        /// </summary>
        public static string BatchPropsSchemaNumber {
            get {
                return ResourceManager.GetString("BatchPropsSchemaNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Оператор.
        /// </summary>
        public static string BatchPropsSchemaOperator {
            get {
                return ResourceManager.GetString("BatchPropsSchemaOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Станция.
        /// </summary>
        public static string BatchPropsSchemaStation {
            get {
                return ResourceManager.GetString("BatchPropsSchemaStation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Время.
        /// </summary>
        public static string BatchPropsSchemaTime {
            get {
                return ResourceManager.GetString("BatchPropsSchemaTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Текст.
        /// </summary>
        public static string BatchPropsSchemaType {
            get {
                return ResourceManager.GetString("BatchPropsSchemaType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Свойства штрихкодов.
        /// </summary>
        public static string BatchSettingsBarcodeProperties {
            get {
                return ResourceManager.GetString("BatchSettingsBarcodeProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Штрихкоды.
        /// </summary>
        public static string BatchSettingsBarcodes {
            get {
                return ResourceManager.GetString("BatchSettingsBarcodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметры регистрации пакетов.
        /// </summary>
        public static string BatchSettingsBatchRegParams {
            get {
                return ResourceManager.GetString("BatchSettingsBatchRegParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Пакеты.
        /// </summary>
        public static string BatchSettingsBatchTabName {
            get {
                return ResourceManager.GetString("BatchSettingsBatchTabName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Максимально допустимая чернота.
        /// </summary>
        public static string BatchSettingsBlackness {
            get {
                return ResourceManager.GetString("BatchSettingsBlackness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Черных квадратов более чем.
        /// </summary>
        public static string BatchSettingsBlackSquares {
            get {
                return ResourceManager.GetString("BatchSettingsBlackSquares", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Определять чистые страницы.
        /// </summary>
        public static string BatchSettingsBlankDetect {
            get {
                return ResourceManager.GetString("BatchSettingsBlankDetect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Да.
        /// </summary>
        public static string BatchSettingsBoolTrue {
            get {
                return ResourceManager.GetString("BatchSettingsBoolTrue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметры.
        /// </summary>
        public static string BatchSettingsButton {
            get {
                return ResourceManager.GetString("BatchSettingsButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отменить.
        /// </summary>
        public static string BatchSettingsCancelButton {
            get {
                return ResourceManager.GetString("BatchSettingsCancelButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Подтвердить.
        /// </summary>
        public static string BatchSettingsConfirmButton {
            get {
                return ResourceManager.GetString("BatchSettingsConfirmButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Подтвердить.
        /// </summary>
        public static string BatchSettingsConfirmWindowCancel {
            get {
                return ResourceManager.GetString("BatchSettingsConfirmWindowCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Подтвердите укзанные свойства пакетов.
        /// </summary>
        public static string BatchSettingsConfirmWindowHeader {
            get {
                return ResourceManager.GetString("BatchSettingsConfirmWindowHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отменить.
        /// </summary>
        public static string BatchSettingsConfirmWindowNo {
            get {
                return ResourceManager.GetString("BatchSettingsConfirmWindowNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную После подтверждения, свойства, указанные вами в окне параметров будут установлены для всех пакетов.
        /// </summary>
        public static string BatchSettingsConfirmWindowSubHeader {
            get {
                return ResourceManager.GetString("BatchSettingsConfirmWindowSubHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Подтвердить.
        /// </summary>
        public static string BatchSettingsConfirmWindowYes {
            get {
                return ResourceManager.GetString("BatchSettingsConfirmWindowYes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Создавать заново после пересканирования.
        /// </summary>
        public static string BatchSettingsCreateDocProp {
            get {
                return ResourceManager.GetString("BatchSettingsCreateDocProp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Обрезать.
        /// </summary>
        public static string BatchSettingsCropSettings {
            get {
                return ResourceManager.GetString("BatchSettingsCropSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Снизу.
        /// </summary>
        public static string BatchSettingsCropSettingsBot {
            get {
                return ResourceManager.GetString("BatchSettingsCropSettingsBot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Слева.
        /// </summary>
        public static string BatchSettingsCropSettingsLeft {
            get {
                return ResourceManager.GetString("BatchSettingsCropSettingsLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Справа.
        /// </summary>
        public static string BatchSettingsCropSettingsRight {
            get {
                return ResourceManager.GetString("BatchSettingsCropSettingsRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сверху.
        /// </summary>
        public static string BatchSettingsCropSettingsTop {
            get {
                return ResourceManager.GetString("BatchSettingsCropSettingsTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Удалить выделенные.
        /// </summary>
        public static string BatchSettingsDeleteSeparators {
            get {
                return ResourceManager.GetString("BatchSettingsDeleteSeparators", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Удалять разделители.
        /// </summary>
        public static string BatchSettingsDeleteSepPages {
            get {
                return ResourceManager.GetString("BatchSettingsDeleteSepPages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Определять типы документов по штрихкодам.
        /// </summary>
        public static string BatchSettingsDocBarTypes {
            get {
                return ResourceManager.GetString("BatchSettingsDocBarTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Страниц сканируется в документы.
        /// </summary>
        public static string BatchSettingsDocPagesInnDoc {
            get {
                return ResourceManager.GetString("BatchSettingsDocPagesInnDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметры регистрации документов.
        /// </summary>
        public static string BatchSettingsDocRegParams {
            get {
                return ResourceManager.GetString("BatchSettingsDocRegParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Документы.
        /// </summary>
        public static string BatchSettingsDocumentTabName {
            get {
                return ResourceManager.GetString("BatchSettingsDocumentTabName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Общие.
        /// </summary>
        public static string BatchSettingsGeneralTabName {
            get {
                return ResourceManager.GetString("BatchSettingsGeneralTabName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Запретить выполнение операций.
        /// </summary>
        public static string BatchSettingsOptionForbidOper {
            get {
                return ResourceManager.GetString("BatchSettingsOptionForbidOper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Использовать спецификаторы регистрации.
        /// </summary>
        public static string BatchSettingsOptionUseSpec {
            get {
                return ResourceManager.GetString("BatchSettingsOptionUseSpec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметры.
        /// </summary>
        public static string BatchSettingsParametersTabName {
            get {
                return ResourceManager.GetString("BatchSettingsParametersTabName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметры регистрации.
        /// </summary>
        public static string BatchSettingsRegParamsTitle {
            get {
                return ResourceManager.GetString("BatchSettingsRegParamsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выпадающий список.
        /// </summary>
        public static string BatchSettingsRegTypeDropDown {
            get {
                return ResourceManager.GetString("BatchSettingsRegTypeDropDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Текстовое поле.
        /// </summary>
        public static string BatchSettingsRegTypeText {
            get {
                return ResourceManager.GetString("BatchSettingsRegTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сканирование.
        /// </summary>
        public static string BatchSettingsScanningTabName {
            get {
                return ResourceManager.GetString("BatchSettingsScanningTabName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправлять пакет только между указанными часами.
        /// </summary>
        public static string BatchSettingsSpecUploadTime {
            get {
                return ResourceManager.GetString("BatchSettingsSpecUploadTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Текстовые объекты.
        /// </summary>
        public static string BatchSettingsTextObjects {
            get {
                return ResourceManager.GetString("BatchSettingsTextObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправка.
        /// </summary>
        public static string BatchSettingsUploadingTabName {
            get {
                return ResourceManager.GetString("BatchSettingsUploadingTabName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Если не удалось отправить пакет в первый раз, то повторить отправку.
        /// </summary>
        public static string BatchSettingsUploadTimeFailed {
            get {
                return ResourceManager.GetString("BatchSettingsUploadTimeFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную с:.
        /// </summary>
        public static string BatchSettingsUploadTimeFrom {
            get {
                return ResourceManager.GetString("BatchSettingsUploadTimeFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Пауза между попытками:.
        /// </summary>
        public static string BatchSettingsUploadTimeInterval {
            get {
                return ResourceManager.GetString("BatchSettingsUploadTimeInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную минут.
        /// </summary>
        public static string BatchSettingsUploadTimeMinutes {
            get {
                return ResourceManager.GetString("BatchSettingsUploadTimeMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Количество попыток:.
        /// </summary>
        public static string BatchSettingsUploadTimeNumOfAttemps {
            get {
                return ResourceManager.GetString("BatchSettingsUploadTimeNumOfAttemps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную до:.
        /// </summary>
        public static string BatchSettingsUploadTimeTo {
            get {
                return ResourceManager.GetString("BatchSettingsUploadTimeTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Значение.
        /// </summary>
        public static string BatchSettingsValueLabel {
            get {
                return ResourceManager.GetString("BatchSettingsValueLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отменен.
        /// </summary>
        public static string BatchStageCanceled {
            get {
                return ResourceManager.GetString("BatchStageCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка.
        /// </summary>
        public static string BatchStageFailed {
            get {
                return ResourceManager.GetString("BatchStageFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Новый.
        /// </summary>
        public static string BatchStageNew {
            get {
                return ResourceManager.GetString("BatchStageNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Проверка.
        /// </summary>
        public static string BatchStageOpened {
            get {
                return ResourceManager.GetString("BatchStageOpened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ожидается.
        /// </summary>
        public static string BatchStagePending {
            get {
                return ResourceManager.GetString("BatchStagePending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка.
        /// </summary>
        public static string BatchStageRescan {
            get {
                return ResourceManager.GetString("BatchStageRescan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка.
        /// </summary>
        public static string BatchStageRescanTask {
            get {
                return ResourceManager.GetString("BatchStageRescanTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Проверка.
        /// </summary>
        public static string BatchStageTaskOpened {
            get {
                return ResourceManager.GetString("BatchStageTaskOpened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ожидается исправление.
        /// </summary>
        public static string BatchStageTaskPending {
            get {
                return ResourceManager.GetString("BatchStageTaskPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправлен.
        /// </summary>
        public static string BatchStageUploaded {
            get {
                return ResourceManager.GetString("BatchStageUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправка.
        /// </summary>
        public static string BatchStageUploading {
            get {
                return ResourceManager.GetString("BatchStageUploading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ожидает.
        /// </summary>
        public static string BatchStageWaiting {
            get {
                return ResourceManager.GetString("BatchStageWaiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Тип пакета.
        /// </summary>
        public static string BatchType {
            get {
                return ResourceManager.GetString("BatchType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Имя типа.
        /// </summary>
        public static string BatchTypePropertiesName {
            get {
                return ResourceManager.GetString("BatchTypePropertiesName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Свойства типа пакета.
        /// </summary>
        public static string BatchTypePropertiesTitle {
            get {
                return ResourceManager.GetString("BatchTypePropertiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выберите тип пакета из списка....
        /// </summary>
        public static string BatchTypeSelectorText {
            get {
                return ResourceManager.GetString("BatchTypeSelectorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Пакет уже был отправлен на сервер проверки.
        /// </summary>
        public static string BatchWasAlreadySent {
            get {
                return ResourceManager.GetString("BatchWasAlreadySent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную "Тип пакета по умолчанию".
        /// </summary>
        public static string DefaultBatchTypeName {
            get {
                return ResourceManager.GetString("DefaultBatchTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вы уверены, что хотите удалить параметр регистрации?.
        /// </summary>
        public static string DeleteBatchRegParameterPrompt {
            get {
                return ResourceManager.GetString("DeleteBatchRegParameterPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вы уверены, что хотите удалить параметр регистрации?.
        /// </summary>
        public static string DeleteBatchRegParamValuePrompt {
            get {
                return ResourceManager.GetString("DeleteBatchRegParamValuePrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Удалить.
        /// </summary>
        public static string DeleteButton {
            get {
                return ResourceManager.GetString("DeleteButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Удалить отправленные пакеты.
        /// </summary>
        public static string DeleteUploadedBatches {
            get {
                return ResourceManager.GetString("DeleteUploadedBatches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вид.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Закрыть.
        /// </summary>
        public static string DeselectButton {
            get {
                return ResourceManager.GetString("DeselectButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Использовать алгоритм для создания документов.
        /// </summary>
        public static string DocumentCreationAlgorithmTitle {
            get {
                return ResourceManager.GetString("DocumentCreationAlgorithmTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Изменить.
        /// </summary>
        public static string EditButton {
            get {
                return ResourceManager.GetString("EditButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Изменение значения.
        /// </summary>
        public static string EditValueTitle {
            get {
                return ResourceManager.GetString("EditValueTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выберите пакет.
        /// </summary>
        public static string ListSelectLabel {
            get {
                return ResourceManager.GetString("ListSelectLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Значения выпадающего списка параметра синхронизированы со списком доступных значений параметра и будут обновлены автоматически после заливки..
        /// </summary>
        public static string LockedRegParameterWarning {
            get {
                return ResourceManager.GetString("LockedRegParameterWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Нет доступных пакетов для отображения.
        /// </summary>
        public static string MsgNoBatches {
            get {
                return ResourceManager.GetString("MsgNoBatches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Имя.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Схема имен.
        /// </summary>
        public static string NamingSchemaLabel {
            get {
                return ResourceManager.GetString("NamingSchemaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Новый.
        /// </summary>
        public static string NewBatch {
            get {
                return ResourceManager.GetString("NewBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Нет параметров регистрации.
        /// </summary>
        public static string NoRegParams_Text {
            get {
                return ResourceManager.GetString("NoRegParams_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Нет доступных сканеров.
        /// </summary>
        public static string NoScanners_Text {
            get {
                return ResourceManager.GetString("NoScanners_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Высокий.
        /// </summary>
        public static string PriorityHigh {
            get {
                return ResourceManager.GetString("PriorityHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Очень высокий.
        /// </summary>
        public static string PriorityHighest {
            get {
                return ResourceManager.GetString("PriorityHighest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Низкий.
        /// </summary>
        public static string PriorityLow {
            get {
                return ResourceManager.GetString("PriorityLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Очень низкий.
        /// </summary>
        public static string PriorityLowest {
            get {
                return ResourceManager.GetString("PriorityLowest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Обычный.
        /// </summary>
        public static string PriorityNormal {
            get {
                return ResourceManager.GetString("PriorityNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Назначить приоритет.
        /// </summary>
        public static string PriorityPrompt {
            get {
                return ResourceManager.GetString("PriorityPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную На сервере проверке нет значений, соотвествующих параметру регистрации. Добавьте значение..
        /// </summary>
        public static string RegParam_NoTextValue {
            get {
                return ResourceManager.GetString("RegParam_NoTextValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Значение по умолчанию.
        /// </summary>
        public static string RegParamDefValue {
            get {
                return ResourceManager.GetString("RegParamDefValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выпадающий список должен содержать варианты ответов..
        /// </summary>
        public static string RegParamEmptyDropDownError {
            get {
                return ResourceManager.GetString("RegParamEmptyDropDownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Имя параметра регистрации должно быть заполнено.
        /// </summary>
        public static string RegParamNameErrorEmpty {
            get {
                return ResourceManager.GetString("RegParamNameErrorEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметр с указанным именем уже был определён.
        /// </summary>
        public static string RegParamNameErrorExist {
            get {
                return ResourceManager.GetString("RegParamNameErrorExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметр доступен только для чтения.
        /// </summary>
        public static string RegParamReadonly {
            get {
                return ResourceManager.GetString("RegParamReadonly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметр является обязательным.
        /// </summary>
        public static string RegParamRequired {
            get {
                return ResourceManager.GetString("RegParamRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметр регистрации.
        /// </summary>
        public static string RegParamTitle {
            get {
                return ResourceManager.GetString("RegParamTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ниже.
        /// </summary>
        public static string RegParamValueDown {
            get {
                return ResourceManager.GetString("RegParamValueDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выше.
        /// </summary>
        public static string RegParamValueUp {
            get {
                return ResourceManager.GetString("RegParamValueUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Значение не может быть пустым..
        /// </summary>
        public static string RegValueEmptyValue_Text {
            get {
                return ResourceManager.GetString("RegValueEmptyValue_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отмена.
        /// </summary>
        public static string RegWindowCancelButton {
            get {
                return ResourceManager.GetString("RegWindowCancelButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Применить.
        /// </summary>
        public static string RegWindowSaveButton {
            get {
                return ResourceManager.GetString("RegWindowSaveButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Попытка повторной отправки.
        /// </summary>
        public static string RepeatFailedUploadingStatus {
            get {
                return ResourceManager.GetString("RepeatFailedUploadingStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Исправление.
        /// </summary>
        public static string RescansHeader {
            get {
                return ResourceManager.GetString("RescansHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Страница предназначена для просмотра пакетов, которые нужно исправить..
        /// </summary>
        public static string RescansSubheader {
            get {
                return ResourceManager.GetString("RescansSubheader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Пакет выведен на пересканирование.
        /// </summary>
        public static string RescanTaskListFilter {
            get {
                return ResourceManager.GetString("RescanTaskListFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вернуться.
        /// </summary>
        public static string ReturnButton {
            get {
                return ResourceManager.GetString("ReturnButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вернуть начальное значение.
        /// </summary>
        public static string ReturnToDefaultsButton_Text {
            get {
                return ResourceManager.GetString("ReturnToDefaultsButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выпадающий список.
        /// </summary>
        public static string RPTypeDropDown {
            get {
                return ResourceManager.GetString("RPTypeDropDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Текстовое поле.
        /// </summary>
        public static string RPTypeText {
            get {
                return ResourceManager.GetString("RPTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Нажмите на одну из кнопок сканеров для создания нового пакета.
        /// </summary>
        public static string SaveSettingsSubtitle {
            get {
                return ResourceManager.GetString("SaveSettingsSubtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметры.
        /// </summary>
        public static string SaveSettingsTitle {
            get {
                return ResourceManager.GetString("SaveSettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сканировать из:.
        /// </summary>
        public static string ScannerButtonPrefix {
            get {
                return ResourceManager.GetString("ScannerButtonPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную показывать настройки.
        /// </summary>
        public static string ScannerSettingsShowBefore {
            get {
                return ResourceManager.GetString("ScannerSettingsShowBefore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметры.
        /// </summary>
        public static string ScannerSettingsTitle {
            get {
                return ResourceManager.GetString("ScannerSettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сканер из выпадающего списка.
        /// </summary>
        public static string ScannersSelectorDefaultText {
            get {
                return ResourceManager.GetString("ScannersSelectorDefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную {0} выбрано.
        /// </summary>
        public static string SelectedBatchesState {
            get {
                return ResourceManager.GetString("SelectedBatchesState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметры сканера, выбранного вами в выпадающем списке.
        /// </summary>
        public static string SelectScannerOptions {
            get {
                return ResourceManager.GetString("SelectScannerOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выбрать сканер через сервис TorlatixScanner.
        /// </summary>
        public static string SelectScannerUseApplication {
            get {
                return ResourceManager.GetString("SelectScannerUseApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выбрать сканер через Adobe Flash Player.
        /// </summary>
        public static string SelectScannerUseNative {
            get {
                return ResourceManager.GetString("SelectScannerUseNative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправить.
        /// </summary>
        public static string SendButton {
            get {
                return ResourceManager.GetString("SendButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Обнаружить при пересканировании.
        /// </summary>
        public static string SepTypesBlank {
            get {
                return ResourceManager.GetString("SepTypesBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Чередующихся.
        /// </summary>
        public static string SepTypesEvN {
            get {
                return ResourceManager.GetString("SepTypesEvN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную По пустым изображениям.
        /// </summary>
        public static string SepTypesImg {
            get {
                return ResourceManager.GetString("SepTypesImg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Только при заливке.
        /// </summary>
        public static string SepTypesNever {
            get {
                return ResourceManager.GetString("SepTypesNever", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную По пустым страницам.
        /// </summary>
        public static string SepTypesNoBar {
            get {
                return ResourceManager.GetString("SepTypesNoBar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Первый.
        /// </summary>
        public static string SepTypesOnce {
            get {
                return ResourceManager.GetString("SepTypesOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Остановить.
        /// </summary>
        public static string StopSendingButton {
            get {
                return ResourceManager.GetString("StopSendingButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Тип.
        /// </summary>
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную страниц.
        /// </summary>
        public static string UploadedPageCount {
            get {
                return ResourceManager.GetString("UploadedPageCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Пакеты, отправленные в указанный период.
        /// </summary>
        public static string UploadedTimeRangeDescription {
            get {
                return ResourceManager.GetString("UploadedTimeRangeDescription", resourceCulture);
            }
        }
    }
}
