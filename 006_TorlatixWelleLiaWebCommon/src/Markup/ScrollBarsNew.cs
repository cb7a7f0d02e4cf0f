/*
 * Emits three Knockout scroll bar templates as one literal block. Content joins the vertical,
 * horizontal and mini templates and passes them to Render, which makes every line ending CRLF and
 * returns a HelperResult that writes the markup unencoded. All three bind to the same view model
 * members (isVisible, size, sliderSize, position, wheelScroll and the slide zone mouse handlers),
 * so one scroll bar model can back any of them. The vertical forms size and place the thumb by
 * height and top, the horizontal one by width and left.
 */
using System.Web.WebPages;

namespace Torlatix.WelleLia.WebCommon.Markup
{
	/// <summary>
	/// Knockout templates for vertical, horizontal and mini scroll bars
	/// </summary>
	public class ScrollBarsNew : HelperPage
	{
		/// <summary>
		/// Mousedown on a button calls its start handler, while both mouseup and mouseleave call
		/// the matching stop handler, so leaving the button with the mouse held still ends the
		/// action. The decrease button is disabled once value() is 0 or less, the increase button
		/// while moreButtonAvailable() is false.
		/// </summary>
		private const string VerticalScrollBarTemplate = @"	<script type=""text/html"" id=""verticalScrollBar"">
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
";

		/// <summary>
		/// Bindings match the vertical template except width and left, so the same handlers serve
		/// both directions.
		/// </summary>
		private const string HorizontalScrollBarTemplate = @"	<script type=""text/html"" id=""horizontalScrollBar"">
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
";

		/// <summary>
		/// Has no buttons: the slide zone itself takes wheel and mouse events, and the thumb is
		/// marked active while sliderHovered is true.
		/// </summary>
		private const string VerticalMiniScrollBarTemplate = @"	<script type=""text/html"" id=""verticalMiniScrollBar"">		
		<div class=""fc__sliderMini__slideZone"" data-bind=""visible: isVisible, style: { height: size() + 'px' },event:{wheel: wheelScroll, mousedown: sliderMousedown,mouseup: sliderMouseup, mousemove: sliderMousemove, mouseout: sliderMouseout, mouseover: sliderMouseover}"">
			<div class=""fc__sliderMini"" data-bind=""style: { height: sliderSize() + 'px', top: position }, css: { active: sliderHovered }""></div>
		</div>			
		
	</script>
";

		public static HelperResult Content()
		{
			// Each template opens its own script element with a distinct id, so the joined string
			// still defines three separate templates.
			return Render(VerticalScrollBarTemplate + HorizontalScrollBarTemplate + VerticalMiniScrollBarTemplate);
		}

		private static HelperResult Render(string markup)
		{
			// Same normalization as in the markup helpers: CRLF becomes LF first, then every LF
			// becomes CRLF.
			string text = markup.Replace("\r\n", "\n").Replace("\n", "\r\n");
			return new HelperResult(writer => WriteLiteralTo(writer, text));
		}
	}
}
