/*
 * Effect identifiers with explicit values from 0 through 34, one per member in order with no gaps,
 * so the last member, eff_ui_card_break, is 34. Because every value is written out, reordering
 * lines changes no numbers, but a new member needs its own value, next 35, to avoid a duplicate.
 */
namespace Galmeza
{
    public enum Effect
    {
        eff_punch_hit = 0,
        eff_entry_card = 1,
        eff_entry_flash = 2,
        eff_explosion = 3,
        eff_support_entry = 4,
        eff_heal = 5,
	    eff_muzzle_flash = 6,
        eff_arrow = 7,
        eff_soulaura = 8,
        eff_firewall = 9,
        eff_target_cursor = 10,
        eff_action_cursor = 11,
        eff_action_sub_cursor = 12,
        eff_select_arrow = 13,
        eff_shadow = 14,
        eff_dropitem = 15,
        eff_hit_bom = 16,
        eff_smoke = 17,
        eff_down_smoke = 18,
        eff_hit00 = 19,
        eff_hit01 = 20,
        eff_hit02 = 21,
        eff_hit03 = 22,
        eff_shot00 = 23,
        eff_color_explosion = 24,
        eff_hibana00 = 25,
        eff_hibana01 = 26,
        eff_hibana02 = 27,
        eff_buff = 28,
        eff_entry = 29,
        eff_debuff_clear = 30,
        eff_resurrection = 31,
        eff_poison_dot = 32,
        eff_crisis = 33,
        eff_ui_card_break = 34
    }
}
