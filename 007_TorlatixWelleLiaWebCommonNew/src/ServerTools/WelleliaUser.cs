namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
	/// <summary>
	/// Пользователь Wellelia
	/// </summary>
	public class WelleliaUser: IWelleLiaUser
	{
		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="id">id</param>
		/// <param name="name">имя учетки</param>
		/// <param name="fullName">Полное имя</param>
		public WelleliaUser(int id, string name, string fullName)
		{
			// All values are fixed here and stored as given, null included.
			Name = name;
			Id = id;
			FullName = fullName;
		}
		/// <summary>
		/// Id пользователя
		/// </summary>
		public int Id { get; }
		/// <summary>
		/// Полное имя пользователя
		/// </summary>
		public string FullName { get; }
		/// <summary>
		/// Имя учетки
		/// </summary>
		public string Name { get; }
	}
}
