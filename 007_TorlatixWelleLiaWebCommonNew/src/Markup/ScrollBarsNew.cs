/*
 * Supplies three Knockout scroll bar templates (vertical, horizontal and a mini vertical bar
 * without buttons) as one raw markup block that Content() writes into a Razor page when the result
 * is rendered. All three bind to the same kind of view model: isVisible, size(), position,
 * sliderSize(), wheelScroll and the slide-zone mouse handlers, so one model shape can drive any of
 * them.
 */
using System.Web.WebPages;

namespace Torlatix.WelleLia.WebCommonNew.Markup
{
	/// <summary>
	/// Шаблоны полос прокрутки
	/// </summary>
	public class ScrollBarsNew : HelperPage
	{
		/// <summary>
		/// The vertical and horizontal bars differ only in sizing by height and top versus width
		/// and left. Each arrow button starts a change on mousedown and stops it on both mouseup
		/// and mouseleave, so the change also ends when the pointer leaves the held button. The
		/// decrease button is disabled once value() is 0 or below, and the increase button when
		/// moreButtonAvailable() is false. In the mini bar the handlers sit on the slide zone
		/// itself, and sliderHovered toggles the slider's active class.
		/// </summary>
		private const string ScrollBarsTemplate = @"	<script type=""text/html"" id=""verticalScrollBar"">
		<div class=""fc__verticalSlider"" data-bind=""visible: isVisible, style: { height: size() + 'px' }, event: { wheel: wheelScroll}"">
			<button class=""fc__slider__button"" data-bind=""event:{mousedown: startDecreaseValue,mouseup: stopDecreaseValue, mouseleave: stopDecreaseValue}, css:{'disabled':value() <= 0}"">
				<span class=""fc__slider__button__up""></span>
			</button>
			<div class=""fc__slider__slideZone"" data-bind=""event:{mousedown: sliderMousedown,mouseup: sliderMouseup, mousemove: sliderMousemove, mouseout: sliderMouseout, mouseover: sliderMouseover}"">
				<div class=""fc__verticalSlider__slider fc__slider"" data-bind=""event: { mousedown: moveStart }, style: { height: sliderSize() + 'px', top: position }, css: { fc__slider__active: moveInfo.isMoving }""></div>
			</div>
			<button class=""fc__slider__button"" data-bind=""event:{mousedown: startIncreaseValue,mouseup: stopIncreaseValue, mouseleave: stopIncreaseValue}, css:{'disabled':!moreButtonAvailable()}"">
				<span class=""fc__slider__button__down""></span>
			</button>
		</div>
	</script>
	<script type=""text/html"" id=""horizontalScrollBar"">
		<div class=""fc__horizontalSlider"" data-bind=""visible: isVisible, style: { width: size() + 'px' }, event: { wheel: wheelScroll}"">
			<button class=""fc__slider__button"" data-bind=""event:{mousedown: startDecreaseValue,mouseup: stopDecreaseValue, mouseleave: stopDecreaseValue}, css:{'disabled':value() <= 0}"">
				<span class=""fc__slider__button__left""></span>
			</button>
			<div class=""fc__slider__slideZone"" data-bind=""event:{mousedown: sliderMousedown,mouseup: sliderMouseup, mousemove: sliderMousemove, mouseout: sliderMouseout, mouseover: sliderMouseover}"">
				<div class=""fc__horizontalSlider__slider fc__slider"" data-bind=""event: { mousedown: moveStart }, style: { width: sliderSize() + 'px', left: position }, css: { fc__slider__active: moveInfo.isMoving }""></div>
			</div>
			<button class=""fc__slider__button"" data-bind=""event:{mousedown: startIncreaseValue,mouseup: stopIncreaseValue, mouseleave: stopIncreaseValue}, css:{'disabled':!moreButtonAvailable()}"">
				<span class=""fc__slider__button__right""></span>
			</button>
		</div>
	</script>
	<script type=""text/html"" id=""verticalMiniScrollBar"">		
		<div class=""fc__sliderMini__slideZone"" data-bind=""visible: isVisible, style: { height: size() + 'px' },event:{wheel: wheelScroll, mousedown: sliderMousedown,mouseup: sliderMouseup, mousemove: sliderMousemove, mouseout: sliderMouseout, mouseover: sliderMouseover}"">
			<div class=""fc__sliderMini"" data-bind=""style: { height: sliderSize() + 'px', top: position }, css: { active: sliderHovered }""></div>
		</div>			
		
	</script>
";

		public static HelperResult Content()
		{
			return new HelperResult(writer => WriteLiteralTo(writer, ScrollBarsTemplate));
		}
	}
}
